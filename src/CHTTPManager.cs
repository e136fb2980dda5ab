/*
 * Static HTTP GET and POST helpers for C# callers and Lua scripts. Each call builds its request
 * through GetRequest. That request hands the response text to a C# callback, to a Lua function
 * named by strEvent, or to both, and resends a failed request by itself. GET arguments are
 * appended to the URL as an escaped query string, while POST arguments become form fields. The
 * public overloads not marked DoNotToLua are the ones exported to Lua.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Object = System.Object;

using BestHTTP;
using SLua;

[CustomLuaClass]
public class CHTTPManager : MonoBehaviour
{
	/// <summary>
	/// Shared by all requests: it is cleared whenever any request is built and set when any request
	/// finishes.
	/// </summary>
	public static bool receiveHttp = false;
    static BestHTTP.HTTPRequest GetRequest(string url, string strEvent=null, EVENT_ELEMENT finishFunc=null, HTTPMethods pOptType =HTTPMethods.Get)
    {
		// The callback captures this count, so each request keeps its own: 30 resends after the
		// first attempt, 31 tries in all.
		int reSendTime = 30;
		receiveHttp = false;
        HTTPRequest requ = new HTTPRequest(new Uri(url), pOptType,
			(HTTPRequest request, HTTPResponse response) => { 
            if( request.State == HTTPRequestStates.Finished ){
					receiveHttp = true;
	                if(finishFunc != null)
						finishFunc(response.DataAsText);
					
					if(strEvent != null)
						CLuaManager.getInstance().CallLuaFunc(strEvent, response.DataAsText);
            }else{
                DB.LogError("HTTP Request Fail. State: "+request.State+", reSendTime: "+reSendTime+", URL: "+url);
				// The resend reuses the same request and callback, so a later success still
				// reaches the callers.
				if(reSendTime-- > 0)
					request.Send();
				else
				{
					// No reply after the last resend: the callers get null.
					if(finishFunc != null)
						finishFunc(null);
					if(strEvent != null)
						CLuaManager.getInstance().CallLuaFunc(strEvent, null);
				}
            }

        });
        // Each attempt gets 6 seconds to connect and 10 seconds overall before the callback sees a
        // failed state.
        requ.ConnectTimeout = TimeSpan.FromSeconds(6);//连接服务器超时时间
        requ.Timeout = TimeSpan.FromSeconds(10);
        return requ;
    }



    private static string GetArg(string str, string key, string value)
    {
        if (str != null)
        {
            // Only values are escaped and keys go in as given. The first pair opens with "?" and
            // later ones add "&", so a=1 then b=2 gives "?a=1&b=2".
            str += "&" + key + "=" + WWW.EscapeURL(value);
        }
        else
        {
            str = "?" + key + "=" + WWW.EscapeURL(value);
        }
        return str;
    }

    private static string GetArgs( IDictionary<string, string> args)
    {
        // An empty dictionary leaves url null, and appending null leaves the request URL
        // unchanged.
        string url=null;
        foreach (KeyValuePair<string, string> item in args)
        {
            url = GetArg(url, item.Key, item.Value);
        }
        return url;
    }

    [DoNotToLua]
    public static void GetHTTP(string url, EVENT_ELEMENT finishFunc = null, IDictionary<string, string> args = null)
    {
        if (args != null)
        {
            url += GetArgs(args);
        }
		
        var request=GetRequest(url, null, finishFunc);
        request.Send();
    }

    private static string GetArgs(LuaTable args)
    {
        string url = null;
		foreach(LuaTable.TablePair item in args)
        {
			url = GetArg(url, item.key.ToString(), item.value.ToString());
        }
        return url;
    }

	/// <summary>
	/// This is the full form. The public overloads below pass null for the parameters they leave
	/// out, so Lua gets one signature per combination.
	/// </summary>
	private static void GetHTTPLua(string url, string strEvent=null, EVENT_ELEMENT finishFunc = null, LuaTable args=null){
		if (args!=null)
        {
			url += GetArgs(args);
        }
		
        var request = GetRequest(url, strEvent, finishFunc);
        request.Send();
	}
	
	
	public static void GetHTTPLua(string url)
	{
		GetHTTPLua(url, null, null, null);
	}
	public static void GetHTTPLua(string url, string strEvent)
	{
		GetHTTPLua(url, strEvent, null, null);
	}
	
	public static void GetHTTPLua(string url, string strEvent, LuaTable args)
	{
		GetHTTPLua(url, strEvent, null, args);
	}
	
	
	public static void GetHTTPLua(string url, EVENT_ELEMENT finishFunc)
	{
		GetHTTPLua(url, null, finishFunc, null);
	}
	public static void GetHTTPLua(string url, EVENT_ELEMENT finishFunc, LuaTable args)
	{
		GetHTTPLua(url, null, finishFunc, args);
	}


	private static void PostHTTPLua(string url, string strEvent=null, EVENT_ELEMENT finishFunc = null, LuaTable args=null)
    {
        var request = GetRequest(url, strEvent, finishFunc, HTTPMethods.Post);
        if (args != null)
        {
            foreach (LuaTable.TablePair item in args)
            {
                // Each table pair becomes a form field, with key and value converted by ToString.
                request.AddField(item.key.ToString(), item.value.ToString());
            }
        }

        request.Send();
    }

    [DoNotToLua]
    public static void PostHTTP(string url, EVENT_ELEMENT finishFunc = null, IDictionary<string, string> args = null)
    {
        var request = GetRequest(url, null, finishFunc, HTTPMethods.Post);
        if (args != null)
        {
            foreach (KeyValuePair<string , string> item in args)
            {
                request.AddField(item.Key, item.Value);
            }
        }

        request.Send();
    }
	
	public static void PostHTTPLua(string url)
	{
		PostHTTPLua(url, null, null, null);
	}
	public static void PostHTTPLua(string url, string strEvent)
	{
		PostHTTPLua(url, strEvent, null, null);
	}
	
	public static void PostHTTPLua(string url, string strEvent, LuaTable args)
	{
		PostHTTPLua(url, strEvent, null, args);
	}
	
	
	public static void PostHTTPLua(string url, EVENT_ELEMENT finishFunc)
	{
		PostHTTPLua(url, null, finishFunc, null);
	}
	public static void PostHTTPLua(string url, EVENT_ELEMENT finishFunc, LuaTable args)
	{
		PostHTTPLua(url, null, finishFunc, args);
	}
	
	
	
	
}
