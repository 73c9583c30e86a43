/*
 * Wraps a Java helper object that covers rating prompts, URLs, email, toasts, device queries,
 * loading views, user-data sync, accounts, notifications, app-store links and exception reporting.
 * Nearly every method is a single Call or Call<T> on the object from
 * AndroidHelper.getInternalAndroidObject, with no C# logic. saveImageToAlbum is an exception: it
 * does file I/O in C# and then calls refreshDCIM to pass the new file to the Java side.
 * getTexture2D is another exception: it captures the screen through Unity and never touches Java.
 */
using UnityEngine;


public class TALTANORInternalAdapter {

    private static string _methodDoNewsBlast = "doNewsBlast";
    /// <summary>
    /// The Java name here is setGameObjectName, while the analytics and IAP managers use
    /// setGameObjName. Each string must match its own Java class.
    /// </summary>
    private static string _methodSetGameObjName = "setGameObjectName";

    private static string _methodRateUs = "rateUs";
    private static string _methodDissmissRateUs = "dissmissRateUs";
    private static string _methodIsRated = "isRate";

    private static string _methodOpenWithUrl = "openUrl";

    private static string _methodRefreshDCIM = "refreshDCIM";

    private static string _methodGetSdPath = "getSdCardPath";

    private static string _methodPopAlertDialog = "popAlertDialog";
    private static string _methodSendEmail = "sendMailByIntent";
    private static string _methodSendEmailAndPic = "sendEmailAndFilePic";

    private static string _methodShowMoreGames = "showMoreGame";

    private static string _methodMakeToast = "makeToast";

    private static string _methodCheckNetworkAvailable = "checkNetworkAvailable";

    private static string _methodIsTablet = "isTablet";
    private static string _methodDensityScale = "densityScale";
    /// <summary>
    /// This name matches the analytics adapter's endSession string, but here it is called on the
    /// internal object, not the analytics manager.
    /// </summary>
    private static string _methodEndSession =  "endSession";
    private static string _methodListAssetFiles = "listAssetFiles";


    private static string _methodShowNetworkAlertDlg = "showNetworkAlertDlg";
    private static string _methodShowLoadingView = "showLoadingView";
    private static string _methodCloseLoadingView = "closeLoadingView";
    private static string _methodUserDataSync = "userDataSync";
    private static string _methodIsUserDataSynced = "isUserDataSynced";
    private static string _methodGetUserData = "getUserData";
    private static string _methodUpdateUserData = "updateUserData";
    private static string _methodGetAccount = "getAccount";
    private static string _methodGetUserId = "getUserId";
    private static string _methodIsAccountLoggedin = "isAccountLoggedin";
    private static string _methodDataManualRestore = "dataManualRestore";
    private static string _methodGoAddAccountSetting = "goAddAccountSetting";


    private static string _methodGoNetworkSetting = "goNetworkSetting";


    private static string _methodOpenUrlInApp = "openUrlInAPP";

    private static string _methodGetFreeSpace = "getFreeSpace";

    private static string _methodIsDebug = "isDebug";



    private static string _methodEnableNotification = "enableNotification";
    private static string _methodDisableNotificaton = "disableNotificaton";
    private static string _methodGetUserNotificationStatus = "getUserNotificationStatus";
    private static string _methodGoNotificationSetting = "goNotificationSetting";
    private static string _methodIsSystemNotificationAvailable = "isSystemNotificationAvailable";


    private static string _methodCheckAppVersion = "checkAppVersion";
    private static string _methodGoAppStore = "go2MarketDetail";

    private static string _methodRecordUnityException = "recordUnityException";
    private static string _methodSelectImageFromAlbum = "selectImageFromAlbum";


    private static TALTANORInternalAdapter _instance;
    private string _gameObjName;

    private TALTANORInternalAdapter() {
    }

    /// <summary>
    /// Created on the first call and reused afterwards. The private constructor keeps this the only
    /// instance.
    /// </summary>
    public static TALTANORInternalAdapter getInstance() {
        if(_instance == null) {
            _instance = new TALTANORInternalAdapter();
        }
        
        return _instance;
    }
    
    public void setGameObjName(string name) {
        AndroidHelper.getInternalAndroidObject().Call(_methodSetGameObjName, name);
    }


    public void doNewsBlast() {
        AndroidHelper.getInternalAndroidObject().Call(_methodDoNewsBlast);
    }
    public void cancelShowNewsBlast() {
    }

    public void rateUs() {
        AndroidHelper.getInternalAndroidObject().Call(_methodRateUs);
    }
    public void dissmissRateUs() {
        AndroidHelper.getInternalAndroidObject().Call(_methodDissmissRateUs);
    }
    public bool isRated() {
        return AndroidHelper.getInternalAndroidObject().Call<bool>(_methodIsRated);
    }

    public void openUrl(string url) {
        AndroidHelper.getInternalAndroidObject().Call(_methodOpenWithUrl, url);
    }

    
	public string getSdcardPath() {
        return AndroidHelper.getInternalAndroidObject().Call<string>(_methodGetSdPath);
    }

	/// <summary>
	/// Writes PNG bytes to a new file under the SD-card path and returns the full file path, or
	/// null. The result is null if the path or the data is null, or if an IOException occurs. dir
	/// is appended with "/" and may name nested folders; CreateDirectory builds any missing ones.
	/// </summary>
	public string saveImageToAlbum(string dir, byte[] data) {

		string fileName = null;
		try
		{
			string path = getSdcardPath();
			if ((path != null) && (data != null))
			{
				string destPath = path + "/" + dir;
				if (!System.IO.Directory.Exists(destPath)) {
					System.IO.Directory.CreateDirectory(destPath);
				}

				// The name is the local time to the second plus ".png", for example 14 digits
				// followed by ".png". A second save to the same dir within one second overwrites
				// the first.
				string name = System.DateTime.Now.ToString ("yyyyMMddHHmmss") + ".png";
				fileName = destPath  + "/" + name;
				System.IO.File.WriteAllBytes(fileName, data);
				// The file is passed to the Java side only after WriteAllBytes succeeds. If the
				// write fails, refreshDCIM is never called.
				refreshDCIM(fileName);
			}
		} catch (System.IO.IOException) {
			fileName = null;
		}
		return fileName;
	}

    public void pickImageFromAlbum()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodSelectImageFromAlbum);
    }

    public void sendEmail(string subject, string message) {
        AndroidHelper.getInternalAndroidObject().Call(_methodSendEmail, subject, message);
    }
    public void sendEmailAndFilePic(string subject, string message, string imageFilePath) {
        AndroidHelper.getInternalAndroidObject().Call(_methodSendEmailAndPic, subject, message, imageFilePath
                                                      );
    }

    public void showMoreGames() {
        AndroidHelper.getInternalAndroidObject().Call(_methodShowMoreGames);
    }


	public void refreshDCIM(string filePath)
	{
        AndroidHelper.getInternalAndroidObject().Call(_methodRefreshDCIM, filePath);
    }

    
	public void makeToast(string message) {
        AndroidHelper.getInternalAndroidObject().Call(_methodMakeToast, message);
    }

    public bool checkNetworkAvailable() {
        return AndroidHelper.getInternalAndroidObject().Call<bool>(_methodCheckNetworkAvailable);
    }

    public bool isTablet() {
        return AndroidHelper.getInternalAndroidObject().Call<bool>(_methodIsTablet);
    }

    public float densityScale() {
        return AndroidHelper.getInternalAndroidObject().Call<float>(_methodDensityScale);
    }

    /// <summary>
    /// Returns the int that the Java listAssetFiles method gives for path.
    /// </summary>
    public int listAssetFiles(string path) {
        return AndroidHelper.getInternalAndroidObject().Call<int>(_methodListAssetFiles, path);
    }

    public void endSession()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodEndSession);
    }


    public void popAlertDialog(string message) {
        AndroidHelper.getInternalAndroidObject().Call(_methodPopAlertDialog, message);
    }


    //////////// APP MANAGER ANDROID
    public void showNetworkAlert()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodShowNetworkAlertDlg);
    }

    public void showLoadingView()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodShowLoadingView);
    }

    /// <summary>
    /// This method calls the Java method closeLoadingView.
    /// </summary>
    public void removeLoadingView()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodCloseLoadingView);
    }

    public void dataSync()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodUserDataSync);
    }

    /// <summary>
    /// This method calls the Java method dataManualRestore with userid, not userDataSync.
    /// </summary>
    public void dataSyncByUserid(string userid)
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodDataManualRestore, userid);
    }


    /// <summary>
    /// This method reads the result of the Java method isAccountLoggedin.
    /// </summary>
    public bool isAccountAvailable()
    {
        return AndroidHelper.getInternalAndroidObject().Call<bool>(_methodIsAccountLoggedin);
    }

    public string getUserData()
    {
        return AndroidHelper.getInternalAndroidObject().Call<string>(_methodGetUserData);
    }

    public string getUserID()
    {
        return AndroidHelper.getInternalAndroidObject().Call<string>(_methodGetUserId);
    }

    /// <summary>
    /// Returns true as soon as the call returns. It reads no result from Java, so true only means
    /// the call did not throw.
    /// </summary>
    public bool updateUserData(string json)
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodUpdateUserData, json);
        return true;
    }

    public void goAddAccount()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodGoAddAccountSetting);
    }

    public void openUrlInApp(string url)
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodOpenUrlInApp, url);
    }

    public int getFreeSpace()
    {
        return AndroidHelper.getInternalAndroidObject().Call<int>(_methodGetFreeSpace);
    }

    public bool isDebug()
    {
        return AndroidHelper.getInternalAndroidObject().Call<bool>(_methodIsDebug);
    }

    public void enableNotification()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodEnableNotification);
    }
    public void disableNotification()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodDisableNotificaton);
    }

    /// <summary>
    /// This method reads the Java method isSystemNotificationAvailable, which is separate from the
    /// user-level status below.
    /// </summary>
    public bool isSysNotificationEnable()
    {
        return AndroidHelper.getInternalAndroidObject().Call<bool>(_methodIsSystemNotificationAvailable);
    }
    public bool getUserNotificationStatus()
    {
        return AndroidHelper.getInternalAndroidObject().Call<bool>(_methodGetUserNotificationStatus);
    }
    public void goNotificationSetting()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodGoNotificationSetting);
    }

    public void goNetworkSetting()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodGoNetworkSetting);
    }

    public void checkAppVersion()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodCheckAppVersion);
    }


    /// <summary>
    /// This method calls the Java method go2MarketDetail.
    /// </summary>
    public void goAppStore()
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodGoAppStore);
    }

    public void recordUnityException(string name, string message, string stackTrace)
    {
        AndroidHelper.getInternalAndroidObject().Call(_methodRecordUnityException, name, message, stackTrace);
    }


    /// <summary>
    /// Copies the whole screen into a new RGB24 texture, dropping alpha, at Screen.width by
    /// Screen.height. ReadPixels reads the currently active render target. Compress(false) requests
    /// normal-quality compression, and Apply then uploads the data to the GPU. The caller owns the
    /// texture; Unity textures are released with Destroy, not by the garbage collector.
    /// </summary>
    public Texture2D getTexture2D() {
         int Width = Screen.width;
         int Height = Screen.height;
         Texture2D tex = new Texture2D (Width, Height, TextureFormat.RGB24, false);
         
         // Read screen contents into the texture
         tex.ReadPixels (new Rect(0, 0, Width, Height), 0, 0, false);
         tex.Compress(false);
         tex.Apply ();

         return tex;
   }


}
