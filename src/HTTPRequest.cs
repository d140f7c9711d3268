/*
 * Sends one HTTP request per throwaway GameObject: CreateRequest builds it, and Get or POST
 * creates a WWW and, unless TEST is set, starts a coroutine that waits for it. The coroutine wraps
 * the text or error in a PackBinding, calls the callback, then destroys the object, so each
 * instance serves one request.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class HTTPRequest : MonoBehaviour
{
    /// <summary>
    /// When true, POST returns the WWW without starting the coroutine, so no callback runs and the
    /// object is never destroyed.
    /// </summary>
    public bool TEST = false;
    public System.Action FailAction;
    /// <summary>
    /// Seconds of summed frame time; with 10, the loop breaks on the first check after more than 10
    /// seconds.
    /// </summary>
    public int TIME_OUT = 10;


    public WWW Get(string url, Action<PackBinding> action = null)
    {
        return POST(url, null, null, action);
    }

    #region 方法 POST
    public WWW POST(string url, byte[] formData, Action<PackBinding> action = null)
    {
        return POST(url, formData, null, action);
    }

    public WWW POST(string url, byte[] formData, Dictionary<string, string> headers, Action<PackBinding> action = null)
    {
        WWW Www = null;
        // Headers are used only with form data; null form data makes a plain WWW(url) GET.
        if (formData != null)
        {
            if (headers != null)
            {
                Www = new WWW(url, formData, headers);
            }
            else
            {
                Www = new WWW(url, formData);
            }
        }
        else
        {
            Www = new WWW(url);
        }


        if (!TEST)
            StartCoroutine(WaitForRequest(Www, action));
        return Www;
    }
    #endregion

    #region 方法 輔助
    #region WaitForRequest
    public IEnumerator WaitForRequest(WWW Www, Action<PackBinding> action = null)
    {
        float elapsed = 0.0f;
        bool isTimeout = false;
        while (!Www.isDone)
        {
            if (elapsed > TIME_OUT)
            {
                isTimeout = true;
                break;
            }
            elapsed += Time.deltaTime;
            yield return null;
        }
        PackBinding result = null;
        if (!isTimeout && Www.error == null)
        {
            result = new PackBinding(PayContext.OK, Www.text);
        }
        else
        {
            result = new PackBinding(PayContext.ClientError, Www.error);
        }
        if (action != null)
        {
            action(result);
        }
        Destroy(gameObject);//每次拿完資料就砍了這個物件
    }
    #endregion
    #endregion

    #region 創造本身Gameobject
    public static HTTPRequest CreateRequest()
    {
        return new GameObject("HTTPRequest").AddComponent<HTTPRequest>();
    }
    #endregion
}
