/*
 * Sends a GET request as soon as it is built and lets a coroutine yield on it. Unity polls
 * keepWaiting each frame, and that poll is where isError gets set. Afterwards the caller reads
 * request and then calls Dispose.
 */
using UnityEngine;

/// <summary>
/// when download times out, will be error.
/// </summary>
internal class TimeoutWebRequest : CustomYieldInstruction
    {
        bool _isLoading;
        float _timeout;
        float _time;
        bool _isError;
        UnityEngine.Networking.UnityWebRequest _request;

        public TimeoutWebRequest(string url,float timeout=15)
        {
            _isLoading = true;
            _timeout = timeout;
            // Real time ignores timeScale, so the timeout counts wall-clock seconds.
            _time = Time.realtimeSinceStartup;

            _request = UnityEngine.Networking.UnityWebRequest.Get(url);
            _request.downloadHandler = new UnityEngine.Networking.DownloadHandlerBuffer();
            // The handler stays alive after the request is disposed, so Dispose frees it on its
            // own.
            _request.disposeDownloadHandlerOnDispose = false;
            _request.SetRequestHeader("Accept-Encoding", string.Empty);
            _request.Send();
        }

        public bool isError
        {
            
            get
            {
                return _isError;
            }
        }

        public UnityEngine.Networking.UnityWebRequest request
        {
            
            get
            {
                return _request;
            }
        }

        public override bool keepWaiting
        {
            get
            {
                // For example, with a 15-second timeout started at 100s, a poll at 116s on an
                // unfinished request sets the error and stops the waiting. The request itself is
                // not aborted.
                if (_request.isDone)
                {
                    if (_request.isError)
                    {
                        _isLoading = false;
                        _isError = true;
                    }
                    else
                    {
                        _isLoading = false;
                    }
                }
                else if (Time.realtimeSinceStartup - _time > _timeout)
                {
                    _isLoading = false;
                    _isError = true;
                }
                return _isLoading;
            }
        }

        /// <summary>
        /// Frees the handler first and then the request, ignoring any exception. Setting the field
        /// to null makes later calls do nothing.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_request != null)
                {
                    _request.downloadHandler.Dispose();
                    _request.Dispose();
                    _request = null;
                }
            }
            catch
            {

            }
        }


    }
