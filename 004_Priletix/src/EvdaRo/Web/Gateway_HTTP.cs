/*
 * Wraps HTTP calls behind boolean results. Each public send method resets the shared error and
 * response state and attempts one request; on any exception it stores the exception instead of
 * throwing, so callers check the return value and then read GetLastError or GetLastResponse. GET
 * builds a fresh WebRequest for each call, while POST and the PUT uploads go through one lazily
 * created WebClient that is reused. The PUT uploads run synchronously unless a handler is passed;
 * with a handler they start asynchronously and the client's events are forwarded to it.
 */
using System;
using System.Net;
using System.IO;

namespace EvdaRo.Web
{
    public class Gateway_HTTP
    {
        /// <summary>
        /// The member names are sent verbatim as HTTP verbs through ToString, so renaming one
        /// changes the request method.
        /// </summary>
        private enum eMethod
        {
            GET,
            POST,
            PUT
        }

        private WebClient m_client;
        private WebRequest m_request;
        /// <summary>
        /// Each UploadString or UploadData call replaces this, so client events reach the handler
        /// given by the most recent of those calls; when it is null, events are dropped.
        /// </summary>
        private EventHandler m_methodEvent;
        private Exception m_lastError;
        private string m_responseText;

        private void OnMethodEvent(EventArgs e)
        {
            if (m_methodEvent == null)
                return;

            m_methodEvent(this, e);
        }

        public bool SendCommandGET(string url)
        {
            Initialize();

            try
            {
                m_request = CreateRequest(url, string.Empty);
                m_request.Method = eMethod.GET.ToString();

                using (WebResponse response = m_request.GetResponse())
                using (StreamReader readStream = new StreamReader(response.GetResponseStream()))
                {
                    // Only GET fills the response text, and Trim strips surrounding whitespace, so
                    // a body of "OK\r\n" is stored as "OK".
                    m_responseText = readStream.ReadToEnd().Trim();
                }

                return true;
            }
            catch (Exception e)
            {
                m_lastError = e;
            }

            return false;
        }

        public bool SendCommandPOST(string url, string data)
        {
            Initialize();

            try
            {
                Uri reference = new Uri(url);
                // Runs synchronously, and the server's reply string is not stored, so
                // GetLastResponse stays empty after a POST.
                m_client.UploadString(reference, eMethod.POST.ToString(), data);

                return true;
            }
            catch (Exception e)
            {
                m_lastError = e;
            }

            return false;
        }

        public bool UploadString(string url, string data, EventHandler methodEvent = null)
        {
            m_methodEvent = methodEvent;
            Initialize();

            try
            {
                Uri reference = new Uri(url);

                // With a handler the call returns as soon as the upload starts, so true only means
                // it began; failures of the async transfer arrive in the completed event's Error
                // property, not in m_lastError.
                if (m_methodEvent == null)
                    m_client.UploadString(reference, eMethod.PUT.ToString(), data);
                else
                    m_client.UploadStringAsync(reference, eMethod.PUT.ToString(), data);

                return true;
            }
            catch (Exception e)
            {
                m_lastError = e;
            }

            return false;
        }

        public bool UploadData(string url, byte[] data, EventHandler methodEvent = null)
        {
            m_methodEvent = methodEvent;
            Initialize();

            try
            {
                Uri reference = new Uri(url);

                if (m_methodEvent == null)
                    m_client.UploadData(reference, eMethod.PUT.ToString(), data);
                else
                    m_client.UploadDataAsync(reference, eMethod.PUT.ToString(), data);

                return true;
            }
            catch (Exception e)
            {
                m_lastError = e;
            }

            return false;
        }

        private WebRequest CreateRequest(string url, string command)
        {
            // With an empty command, as from SendCommandGET, the URL is used unchanged; an invalid
            // URL makes WebRequest.Create throw, and the caller catches it.
            string fullUrl = string.Format("{0}{1}", url, command);

            return WebRequest.Create(fullUrl);
        }

        private void Initialize()
        {
            // The client and its event subscriptions are created once, so repeated calls do not
            // attach duplicate handlers.
            if (m_client == null)
            {
                m_client = new WebClient();
                // UploadDataAsync reports both progress and completion.
                m_client.UploadDataCompleted += Client_UploadDataCompleted;
                m_client.UploadFileCompleted += Client_UploadFileCompleted;
                m_client.UploadProgressChanged += Client_UploadProgressChanged;
                m_client.UploadStringCompleted += Client_UploadStringCompleted;
            }

            // Cleared on every send so the getters reflect only the latest call.
            m_lastError = null;
            m_responseText = string.Empty;
        }

        private void Client_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            OnMethodEvent(e);
        }

        private void Client_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            OnMethodEvent(e);
        }

        private void Client_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            OnMethodEvent(e);
        }

        private void Client_UploadDataCompleted(object sender, UploadDataCompletedEventArgs e)
        {
            OnMethodEvent(e);
        }

        public Exception GetLastError()
        {
            return m_lastError;
        }

        public string GetLastResponse()
        {
            return m_responseText;
        }
    }
}
