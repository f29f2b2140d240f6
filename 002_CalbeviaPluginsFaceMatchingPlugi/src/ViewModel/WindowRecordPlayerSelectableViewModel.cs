/*
 * Adds face picking to playback. pause stops the player, saves the displayed frame to a temporary
 * PNG and has x86Server find the faces in it over a named pipe. For each face it lays a red
 * rectangle with a context menu on the adorner canvas. The menu items raise evRegistFaceImageCall
 * or evSetFaceImageCall with the face cut from the frame. SetCulture and SetDayFormat set the
 * language of the texts and the time-stamp format.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Calbevia.Plugins.FaceMatching.Common;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using VideoOS.Platform.Messaging;

namespace Calbevia.Plugins.FaceMatching.PluginBase.ViewModel
{
    /// <summary>
    /// View model of the playback window: on pause it finds the faces of the frame shown through
    /// the x86 bridge (x86Server) and marks each on the adorner canvas, with a menu to register the
    /// face or to search for it.
    /// </summary>
    public class WindowRecordPlayerSelectableViewModel : WindowRecordPlayerViewModel
    {
        /// <summary>
        /// Must match the endpoint x86Server listens on; each detection opens a channel to it.
        /// </summary>
        private const string BridgeAddress = "net.pipe://localhost/InterProcessCommunication";

        private readonly Canvas _adorner;
        private readonly int _cameraID;
        private readonly ImageViewerWpfControl _viewer;
        private string _dayFormat = "yyyy/MM/dd";
        private string _timeFormat = "HH:mm:ss";

        public event UCRegistFaceImageCallDelegate evRegistFaceImageCall;
        public event UCSetFaceImageCallDelegate evSetFaceImageCall;

        public WindowRecordPlayerSelectableViewModel(DependencyObject view, Canvas adorner, int cameraID, DateTime start, ImageViewerWpfControl viewer)
            : base(start, adorner)
        {
            View = view;
            _adorner = adorner;
            _cameraID = cameraID;
            _viewer = viewer;
            StartDateTime = start;
        }

        public DateTime StartDateTime { get; private set; }

        /// <summary>
        /// The language (a culture identifier) of the player's texts.
        /// </summary>
        public int LangType { get; set; }

        public void SetCulture(int langType)
        {
            LangType = langType;
            // Sets the culture of the shared resource class, so every later lookup through
            // Properties.Resources uses it, not only this player's.
            Properties.Resources.Culture = new CultureInfo(langType);
        }

        /// <summary>
        /// dayType and timeType are the general setting's date and time formats.
        /// </summary>
        public void SetDayFormat(int dayType, int timeType)
        {
            // dayType indexes the five patterns from 0, and any other value throws; timeType 1
            // gives 12-hour time, anything else 24-hour. Example: 2 and 1 give "MM/dd/yyyy
            // hh:mm:ss tt".
            _dayFormat = new[] { "dd/MM/yyyy", "dd MMM yyyy", "MM/dd/yyyy", "MMM dd yyyy", "yyyy/MM/dd" }[dayType];
            _timeFormat = timeType == 1 ? "hh:mm:ss tt" : "HH:mm:ss";
            TimeStamp = StartDateTime.ToString(_dayFormat + " " + _timeFormat);
        }

        /// <summary>
        /// Pauses playback, finds the faces of the frame shown and marks them.
        /// </summary>
        public void pause()
        {
            // Playback is stopped first, so the grabbed frame is the one left on screen.
            EnvironmentManager.Instance.SendMessage(new Message(MessageId.SmartClient.PlaybackCommand, new PlaybackCommandData() { Command = "Stop" }), _viewer.PlaybackControllerFQID);
            // Marks from an earlier pause are removed before new ones are drawn.
            _adorner.Children.Clear();

            Bitmap frame = _viewer.GetCurrentDisplayedImageAsBitmap();
            // The file name carries the camera ID, so players of different cameras do not write
            // the same file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "FaceMatchingFrame" + _cameraID + ".png");
            frame.Save(file, ImageFormat.Png);
            List<FaceData> faces = DetectFaces(file, Math.Max(frame.Width, frame.Height));
            // The file is needed only for the detection call and is deleted right after it.
            File.Delete(file);

            // Faces come in frame pixels while the canvas may be scaled. With a 1920-pixel frame
            // on a 960-wide canvas, scaleX is 0.5, so a face at x 400 and 200 wide is drawn at 200
            // and 100 wide.
            double scaleX = _adorner.ActualWidth / frame.Width;
            double scaleY = _adorner.ActualHeight / frame.Height;
            foreach (FaceData face in faces)
            {
                // Each face is cut out once here and captured by both menu handlers, so each
                // rectangle's menu passes its own face.
                Bitmap faceImage = frame.Clone(new System.Drawing.Rectangle(face.X, face.Y, face.Width, face.Height), frame.PixelFormat);
                MenuItem register = new MenuItem { Header = Properties.Resources.PlayerMenuItemRegisterFace };
                register.Click += (sender, args) => evRegistFaceImageCall?.Invoke(faceImage);
                MenuItem search = new MenuItem { Header = Properties.Resources.PlayerMenuItemSetFaceSearch12 };
                search.Click += (sender, args) => evSetFaceImageCall?.Invoke(faceImage);
                ContextMenu menu = new ContextMenu();
                menu.Items.Add(register);
                menu.Items.Add(search);

                System.Windows.Shapes.Rectangle mark = new System.Windows.Shapes.Rectangle
                {
                    Width = face.Width * scaleX,
                    Height = face.Height * scaleY,
                    Stroke = System.Windows.Media.Brushes.Red,
                    StrokeThickness = 2,
                    Fill = System.Windows.Media.Brushes.Transparent,
                    ContextMenu = menu,
                };
                Canvas.SetLeft(mark, face.X * scaleX);
                Canvas.SetTop(mark, face.Y * scaleY);
                _adorner.Children.Add(mark);
            }
        }

        /// <summary>
        /// Asks x86Server for the faces of the image file, starting it for this process when it
        /// does not run.
        /// </summary>
        private static List<FaceData> DetectFaces(string file, int maxSize)
        {
            // Starts x86Server only when no process of that name runs, passing this process's name
            // as its argument.
            if (Process.GetProcessesByName("x86Server").Length == 0)
            {
                string server = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(WindowRecordPlayerSelectableViewModel).Assembly.Location), "x86Server.exe");
                Process.Start(server, Process.GetCurrentProcess().ProcessName);
            }
            // Raises the received-message limit to 128 MiB (134217728 bytes), above the binding's
            // default.
            NetNamedPipeBinding binding = new NetNamedPipeBinding { MaxReceivedMessageSize = 134217728 };
            using (ChannelFactory<IBridgeX86Contract> factory = new ChannelFactory<IBridgeX86Contract>(binding, new EndpointAddress(BridgeAddress)))
            {
                IBridgeX86Contract bridge = factory.CreateChannel();
                // Up to ten attempts 500 ms apart while the pipe is not yet open, about 4.5
                // seconds in all; the tenth failure, and any other exception, reaches the caller.
                for (int attempt = 1; ; attempt++)
                {
                    try
                    {
                        return bridge.FaceDetectExecDetect(file, maxSize, 0, 0);
                    }
                    catch (EndpointNotFoundException) when (attempt < 10)
                    {
                        // x86Server is still opening its pipe.
                        Thread.Sleep(500);
                    }
                }
            }
        }
    }
}
