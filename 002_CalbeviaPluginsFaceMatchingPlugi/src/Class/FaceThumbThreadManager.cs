/*
 * Fetches a pair of face thumbnails, a detection image and a registered image, on one background
 * thread and reports them through GetFaceThumbCompleted. StartFaceThumbThread queues a path pair
 * and starts the worker if none is alive. The worker polls the queue each second and works only on
 * the newest pair, dropping older ones both before and after the downloads. Each image is fetched
 * over HTTP, decrypted with the shared key when one is set, and decoded, and a failed fetch yields
 * a placeholder error image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys;
using Calbevia.Plugins.FaceMatching.Common;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Class
{
    public class FaceThumbThreadManager
    {
        public delegate void DelegateGetFaceThumbCompleted(Image dctImage, bool dctResult, Image regImage, bool regResult);

        /// <summary>
        /// Lazily created single shared instance; the constructor is private.
        /// </summary>
        public static FaceThumbThreadManager Instance
        {
            get { if (_instance == null) { _instance = new FaceThumbThreadManager(); } return _instance; }
        }
        private static FaceThumbThreadManager _instance = null;

        private Thread _thread = null;
        private Queue<string[]> _quePath = new Queue<string[]>();
        /// <summary>
        /// Starts true, so the worker loop does not run before StartFaceThumbThread clears it.
        /// </summary>
        private bool _isFinish = true;
        private object _lock = new object();

        /// <summary>
        /// Set by every StartFaceThumbThread call and read at download time, so the latest key
        /// applies to any pair still queued.
        /// </summary>
        private string _encryptionKey = string.Empty;

        /// <summary>
        /// Called on the worker thread, not the caller's, once for each completed pair that was
        /// still the newest.
        /// </summary>
        public DelegateGetFaceThumbCompleted GetFaceThumbCompleted;

        private FaceThumbThreadManager()
        {
        }

        public void StartFaceThumbThread(string DctPath, string RegPath, string encryptionKey)
        {
            _encryptionKey = encryptionKey;

            lock (_lock)
            {
                _quePath.Enqueue(new string[] { DctPath, RegPath });
            }

            // Cleared before the check, so a thread still alive after a finish goes on working.
            _isFinish = false;
            if (_thread == null || _thread.IsAlive == false)
            {
                _thread = new Thread(new ThreadStart(GetFaceThumbThread));
                _thread.IsBackground = true;
                _thread.Start();
            }
        }

        public void FinishFaceThumbThread()
        {
            // Only sets the flag; the worker ends at its next loop check, after any current
            // download finishes.
            _isFinish = true;
        }

        private void GetFaceThumbThread()
        {
            while (!_isFinish)
            {
                try
                {
                    if (_quePath.Count > 0)
                    {
                        string[] path;
                        lock (_lock)
                        {
                            path = _quePath.Dequeue();
                        }

                        // Skips this pair when a newer one is queued or finishing was requested,
                        // so a burst of requests downloads only the last pair.
                        if (_quePath.Count > 0 || _isFinish)
                        {
                            continue;
                        }

                        Image dctImage;
                        // Timeouts come from ConstantManager settings and are passed to
                        // WebRequest.Timeout, which counts milliseconds.
                        bool dctResult = GetImageFromURL(out dctImage, path[0], ConstantManager.Instance.GetAsInt("GetDctFaceThumbTimeout"));

                        Image regImage;
                        bool regResult = GetImageFromURL(out regImage, path[1], ConstantManager.Instance.GetAsInt("GetRegFaceThumbTimeout"));

                        // Checked again after the downloads, which can take up to both timeouts,
                        // so a pair that went stale in the meantime is not reported.
                        if (_quePath.Count > 0 || _isFinish)
                        {
                            continue;
                        }

                        if (GetFaceThumbCompleted != null)
                        {
                            GetFaceThumbCompleted(dctImage, dctResult, regImage, regResult);
                        }

                        lock (_lock)
                        {
                            _quePath.TrimExcess();
                        }
                    }
                    else
                    {
                        // Idle polling, so a finish request is noticed within about a second.
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns true with the decoded image. For an empty URL, a network or decryption failure,
        /// or undecodable data, it returns false with a copy of PictureBox's default error image,
        /// so retImage is always set.
        /// </summary>
        private bool GetImageFromURL(out Image retImage, string url, int timeout)
        {
            System.IO.BinaryReader readStream = null;
            System.IO.MemoryStream tempStream = null;
            bool retResult = false;

            try
            {
                Int32 bufferSize = 1024;
                tempStream = new System.IO.MemoryStream();

                if (url == null || url.Trim().Length <= 0)
                {
                    throw new ArgumentException();
                }

                var r = new Random();
                // Appends a query made of the UTC time to the millisecond plus a random 0-999, so
                // repeated requests for the same path differ.
                url += "?thumb=" + DateTime.UtcNow.ToString("HHmmssfff") + r.Next(1000);

                var req = System.Net.WebRequest.Create(url);
                req.Timeout = timeout;
                // No proxy is used for the request.
                req.Proxy = null;
                readStream = new System.IO.BinaryReader(req.GetResponse().GetResponseStream());

                while (true)
                {
                    Byte[] buffer = new Byte[bufferSize];
                    Int32 rSize = readStream.Read(buffer, 0, bufferSize);
                    if (rSize <= 0) break;
                    tempStream.Write(buffer, 0, rSize);
                    buffer.Initialize();
                }

                // An empty key means the response bytes are used as received.
                if (!string.IsNullOrEmpty(_encryptionKey))
                {
                    var decryptStream = CryptgraphyAES.Decrypt(tempStream, _encryptionKey);
                    tempStream = new System.IO.MemoryStream(decryptStream.ToArray());

                    decryptStream.Close();
                    decryptStream.Dispose();
                }

                // The bitmap reads from its stream for as long as it lives, so it gets one of its
                // own that the finally block below leaves open.
                retImage = new Bitmap(new System.IO.MemoryStream(tempStream.ToArray()));
                retResult = true;
            }
            catch (Exception)
            {
                retImage = new PictureBox().ErrorImage.Clone() as Image;
                retResult = false;
            }
            finally
            {
                if (readStream != null)
                {
                    readStream.Close();
                    readStream.Dispose();
                    readStream = null;
                }
                if (tempStream != null)
                {
                    tempStream.Close();
                    tempStream.Dispose();
                    tempStream = null;
                }
            }

            return retResult;
        }
    }
}
