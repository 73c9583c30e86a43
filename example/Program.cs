using System;
using LuaInterface;

/// <summary>
/// The host's part, as the Unity player plays it for the game's scripts: a LuaState with every
/// binding registered runs the Lua file named on the command line.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- <script.lua>");
            return 2;
        }
        LuaState state = new LuaState();
        try
        {
            LuaBinder.Bind(state);
            state.DoFile(args[0]);
            return 0;
        }
        catch (LuaException e)
        {
            Console.Error.WriteLine(e.Message);
            return 1;
        }
        finally
        {
            state.Dispose();
        }
    }
}
