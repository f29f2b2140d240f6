/*
 * Receives alarm messages over TCP and turns them into .NET events. Start binds a TcpListener and
 * runs one background loop that accepts a connection, reads its bytes, hands them to
 * AnalyzeReceivedData and closes it. Stop or Dispose cancels that loop, and its continuation
 * releases the listener and token so Start can run again. AnalyzeReceivedData parses the bytes
 * with MelbetecAlarmFormat, which splits them into a fixed basic header, an optional extended
 * block and an optional source block. It then raises evFaceRTAlarm or evFaceAlarmDelete from the
 * space-separated KEY=VALUE text in the extended block, with handlers running on the listener
 * task's thread.
 */
using Calbevia.Plugins.FaceMatching.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;




namespace Calbevia.Plugins.FaceMatching.PluginBase.Class
{
    public class FaceAlarmListener : IDisposable
    {
        /// <summary>
        /// Set by Start and cleared by the loop's continuation; while it is non-null, Start does
        /// not bind again.
        /// </summary>
        private TcpListener _tcplistener = null;
        /// <summary>
        /// Non-null while a loop task exists; Start returns early when it is set, so only one
        /// accept loop runs at a time.
        /// </summary>
        private Task _taskTcplisten = null;
        /// <summary>
        /// Cancelled by Stop and Dispose; disposed and cleared by the loop's continuation.
        /// </summary>
        private CancellationTokenSource _cancelTcplisten = null;
        public event EventHandler<FaceRTAlarmEventArgs> evFaceRTAlarm = null;
        public event EventHandler<FaceAlarmDeleteEventArgs> evFaceAlarmDelete = null;
        /// <summary>
        /// Remembers the handler added by SetRTAlarmEventHandler so that a later call or Dispose
        /// can remove exactly that one.
        /// </summary>
        private EventHandler<FaceRTAlarmEventArgs> _lastRTAlarmEventHandler = null;
        private EventHandler<FaceAlarmDeleteEventArgs> _lastAlarmDeleteEventHandler = null;

        /// <summary>
        /// True from a successful bind until the continuation nulls the listener; it does not show
        /// whether the loop task is running.
        /// </summary>
        public bool IsListening { get { return this._tcplistener != null; } }


        public FaceAlarmListener()
        {

        }

        /// <summary>
        /// Binds ipaddr:port if not yet bound, then starts the accept loop unless one already
        /// exists. A bind failure is swallowed and returns before any loop starts, so the caller
        /// sees no exception.
        /// </summary>
        public void Start(IPAddress ipaddr, int port)
        {
            if (this._tcplistener == null)
            {
                try
                {
                    IPEndPoint local = new IPEndPoint(ipaddr, port);
                    this._tcplistener = new TcpListener(local);
                    this._tcplistener.Start();
                }
                catch
                {
                    // Releases a listener that was created but failed to start before giving up.
                    if (this._tcplistener != null) this._tcplistener.Stop();
                    return;
                }
            }
            if (this._taskTcplisten != null) return;//if isListening return.
            // A fresh token per loop, since the continuation disposes the previous one.
            this._cancelTcplisten = new CancellationTokenSource();
            CancellationToken ct = this._cancelTcplisten.Token;
            this._taskTcplisten = Task.Factory.StartNew(() =>
            {
                // Cancellation is checked only between connections. A blocked AcceptTcpClient
                // keeps the loop waiting until a client connects or the listener is stopped, which
                // makes the accept throw into the catch below.
                while (!ct.IsCancellationRequested)
                {
                    try
                    {
                        if (this._tcplistener != null)
                        {
                            // Each connection carries one message; the client, stream and buffer
                            // are disposed after one read and reply.
                            using (TcpClient tcpclient = this._tcplistener.AcceptTcpClient())
                            {
                                if (tcpclient.Connected)
                                {
                                    using (NetworkStream stream = tcpclient.GetStream())
                                    {
                                        using (MemoryStream ms = new MemoryStream())
                                        {
                                            byte[] buff = new byte[256];
                                            int recsize = 0;
                                            // Reads at least one 256-byte chunk, blocking until
                                            // the first data arrives, then keeps reading while
                                            // more bytes are already buffered. The message ends
                                            // where DataAvailable first reports nothing buffered.
                                            do
                                            {
                                                recsize = stream.Read(buff, 0, buff.Length);
                                                if (recsize > 0)
                                                    ms.Write(buff, 0, recsize);
                                            } while (stream.DataAvailable);
                                            // A non-empty result is sent back as UTF-8 on the same
                                            // connection before it closes.
                                            string res = this.AnalyzeReceivedData(ms.ToArray());
                                            if (!String.IsNullOrEmpty(res))
                                            {
                                                byte[] sendbuf = System.Text.Encoding.UTF8.GetBytes(res);
                                                stream.Write(sendbuf, 0, sendbuf.Length);

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex) { Trace.WriteLine(ex.ToString()); }
                }
            }, ct).ContinueWith((t) =>
            {
                // Runs after the loop ends for any reason, including a token cancelled before the
                // task began. It stops the listener and clears all three fields, so IsListening
                // turns false and Start can bind again.
                if (this._tcplistener != null)
                {
                    this._tcplistener.Stop();
                    this._tcplistener = null;
                }
                if (this._cancelTcplisten != null)
                {
                    this._cancelTcplisten.Dispose();
                    this._cancelTcplisten = null;
                }
                if (this._taskTcplisten != null) this._taskTcplisten = null;
            }, TaskScheduler.Current);
        }
        /// <summary>
        /// Only requests cancellation; the listener stays bound until the loop exits and its
        /// continuation runs, which needs the pending accept to return first.
        /// </summary>
        public void Stop()
        {
            if (this._cancelTcplisten != null) this._cancelTcplisten.Cancel();
        }

        /// <summary>
        /// Replaces the handler this method added last and leaves handlers attached directly with
        /// += untouched. Passing null removes the previous one and adds nothing.
        /// </summary>
        public void SetRTAlarmEventHandler(EventHandler<FaceRTAlarmEventArgs> handler)
        {
            if (this._lastRTAlarmEventHandler != null) this.evFaceRTAlarm -= this._lastRTAlarmEventHandler;
            this._lastRTAlarmEventHandler = handler;
            this.evFaceRTAlarm += this._lastRTAlarmEventHandler;
        }
        /// <summary>
        /// Same replacement rule as SetRTAlarmEventHandler, for the deletion event.
        /// </summary>
        public void SetAlarmDeleteEventHandler(EventHandler<FaceAlarmDeleteEventArgs> handler)
        {
            if (this._lastAlarmDeleteEventHandler != null) this.evFaceAlarmDelete -= this._lastAlarmDeleteEventHandler;
            this._lastAlarmDeleteEventHandler = handler;
            this.evFaceAlarmDelete += this._lastAlarmDeleteEventHandler;
        }

        /// <summary>
        /// Parses one received message and raises at most one event. Any exception is traced and
        /// swallowed, including one from a handler, an impossible date or a duplicate key.
        /// </summary>
        private string AnalyzeReceivedData(byte[] received)
        {
            try
            {
                MelbetecAlarmFormat pf = new MelbetecAlarmFormat(received);
                // Category 0xfd with message ID 0x01 is a real-time alarm and 0x03 an alarm
                // deletion; any other message raises nothing.
                if (pf.Extended != null && pf.Extended.Category[0] == 0xfd && pf.Extended.MessageID[0] == 0x01)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    if (pf.Extended != null)
                    {
                        string str = System.Text.Encoding.UTF8.GetString(pf.Extended.Data);
                        // Strips trailing NUL characters from the data block before splitting.
                        str = str.TrimEnd((char)0x0);
                        if (!String.IsNullOrEmpty(str))
                        {
                            // Tokens are separated by single spaces, so a value cannot contain a
                            // space.
                            string[] arrKVStr = str.Split(' ');
                            if (arrKVStr != null)
                            {
                                foreach (string value in arrKVStr)
                                {
                                    // Splits at the first '=' and keeps only tokens whose key and
                                    // value are both non-empty. For example, 'SCORE=87' gives
                                    // SCORE→87 and 'A=b=c' gives A→'b=c', while '=x' and 'GUID='
                                    // are skipped. A repeated key makes Add throw, so the whole
                                    // message raises no event.
                                    int n = value.IndexOf('=');
                                    if (n > 0 && value.Length > n + 1)
                                        dic.Add(value.Substring(0, n), value.Substring(n + 1));
                                }
                            }
                        }
                    }
                    //保持対象の情報のみ選別する
                    FaceRTAlarmEventArgs ret = new FaceRTAlarmEventArgs();
                    if (pf.Basic != null)
                    {
                        // The four IP bytes are read in order as an IPv4 address; += on the
                        // initially null field yields just the dotted text.
                        IPAddress addr = new IPAddress(pf.Basic.IPAddr);
                        ret.ServerIPAddr += addr.ToString();
                    }
                    if (pf.Basic != null)
                    {
                        // Each field is one BCD byte, so Hour 0x23 gives 23, and the year byte
                        // counts from 2000. Impossible values such as month 0 make the constructor
                        // throw; the outer catch absorbs it and no event is raised.
                        DateTime dt = new DateTime(
                          Util.BCDToDec(pf.Basic.Year) + 2000,
                          Util.BCDToDec(pf.Basic.Month),
                          Util.BCDToDec(pf.Basic.Day),
                          Util.BCDToDec(pf.Basic.Hour),
                          Util.BCDToDec(pf.Basic.Minute),
                          Util.BCDToDec(pf.Basic.Second));
                        ret.AlarmDateTime = dt;
                    }
                    // Keys absent from the message leave Guid, Category, Score, SVID and the two
                    // paths null, while ALMID, REGID, MODE and AREAID stay empty strings.
                    if (dic.ContainsKey("GUID")) ret.Guid = dic["GUID"];
                    if (dic.ContainsKey("CATEGORY")) ret.Category = dic["CATEGORY"];
                    if (dic.ContainsKey("SCORE")) ret.Score = dic["SCORE"];
                    if (dic.ContainsKey("SVID")) ret.SVID = dic["SVID"];
                    if (dic.ContainsKey("DCTPATH")) ret.DCTPATH = dic["DCTPATH"];
                    if (dic.ContainsKey("REGPATH")) ret.REGPATH = dic["REGPATH"];

                    if (dic.ContainsKey("ALMID")) ret.ALMID = dic["ALMID"];
                    if (dic.ContainsKey("REGID")) ret.REGID = dic["REGID"];
                    if (dic.ContainsKey("MODE")) ret.MODE = dic["MODE"];
                    if (dic.ContainsKey("AREAID")) ret.AREAID = dic["AREAID"];

                    // Raised synchronously on the listener task's thread, so the connection stays
                    // open until every handler returns.
                    if (this.evFaceRTAlarm != null) this.evFaceRTAlarm(this, ret);
                }
                else
                if (pf.Extended != null && pf.Extended.Category[0] == 0xfd && pf.Extended.MessageID[0] == 0x03)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    if (pf.Extended != null)
                    {
                        // Unlike the alarm branch, trailing NULs are not trimmed here, so they
                        // remain part of the last value.
                        string str = System.Text.Encoding.UTF8.GetString(pf.Extended.Data);
                        if (!String.IsNullOrEmpty(str))
                        {
                            string[] arrKVStr = str.Split(' ');
                            if (arrKVStr != null)
                            {
                                foreach (string value in arrKVStr)
                                {
                                    int n = value.IndexOf('=');
                                    if (n > 0 && value.Length > n + 1)
                                        dic.Add(value.Substring(0, n), value.Substring(n + 1));
                                }
                            }
                        }
                    }
                    //保持対象の情報のみ選別する
                    {
                        // Only ALID and SVID are copied; any other keys are dropped.
                        FaceAlarmDeleteEventArgs ret = new FaceAlarmDeleteEventArgs();
                        if (dic.ContainsKey("ALID")) ret.ALID = dic["ALID"];
                        if (dic.ContainsKey("SVID")) ret.SVID = dic["SVID"];
                        if (this.evFaceAlarmDelete != null) this.evFaceAlarmDelete(this, ret);
                    }
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex.ToString()); }
            return string.Empty;
        }

        /// <summary>
        /// Splits one message into up to three consecutive sections and records in FormaType which
        /// ones were found.
        /// </summary>
        private class MelbetecAlarmFormat
        {
            /// <summary>
            /// Bit flags, so several sections can be recorded together; for example, Basic|Extended
            /// is 0x03.
            /// </summary>
            [Flags]
            public enum FormaTypes : uint
            {
                None = 0x00,
                Basic = 0x01,
                Extended = 0x02,
                SourceInfo = 0x04,
            }


            public FormaTypes FormaType = FormaTypes.None;
            public MelbetecAlarmFormatBasic Basic = null;
            public MelbetecAlarmFormatExtended Extended = null;
            public MelbetecAlarmFormatSourceInfo SourceInfo = null;

            /// <summary>
            /// Sections are parsed in order at a running offset. Basic takes the first 20 bytes
            /// when the message is long enough. Extended is expected next if its two ID bytes are
            /// 00 01, then SourceInfo if they are 00 02. For example, with Basic present and an
            /// Extended Size of 0x0040, SourceInfo is looked for at 20 + 64 = 84. A failing section
            /// is traced, and the later ones are still tried.
            /// </summary>
            public MelbetecAlarmFormat(byte[] data)
            {
                int offset = 0;

                if (data.Length >= MelbetecAlarmFormatBasic.Length)
                {
                    try
                    {
                        // The flag is set before construction, so it stays set even if the
                        // constructor throws.
                        this.FormaType |= FormaTypes.Basic;
                        this.Basic = new MelbetecAlarmFormatBasic(data);
                        offset += MelbetecAlarmFormatBasic.Length;
                    }catch(Exception ex) { Trace.WriteLine(ex.ToString()); }
                }

                // If Basic was skipped, offset is still 0 and the Extended ID is looked for at the
                // very start.
                if (data.Length >= (offset + MelbetecAlarmFormatExtended.MinLength))
                {
                    try { 
                       byte[] id = new byte[2];
                       id[0] = data[0 + offset];
                       id[1] = data[1 + offset];
                       if (id[0] == 0x00 && id[1] == 0x01)
                       {
                           this.FormaType |= FormaTypes.Extended;
                           // The slice passed on runs to the end of the message, so any trailing
                           // section is inside it; the constructor uses Size to bound its data.
                           this.Extended = new MelbetecAlarmFormatExtended(data.Skip(offset).ToArray());
                           // Advances by the section's own Size field, not by the number of bytes
                           // actually copied.
                           offset += Util.ByteArrayToInt(this.Extended.Size);
                       }
                    }catch(Exception ex) { Trace.WriteLine(ex.ToString()); }
                }

                // Needs the full 24-byte SourceInfo to fit after the offset.
                if (data.Length >= (offset + MelbetecAlarmFormatSourceInfo.Length))
                {
                    try { 
                       byte[] id = new byte[2];
                       id[0] = data[0 + offset];
                       id[1] = data[1 + offset];
                       if (id[0] == 0x00 && id[1] == 0x02)
                       {
                           this.FormaType |= FormaTypes.SourceInfo;
                           this.SourceInfo = new MelbetecAlarmFormatSourceInfo(data.Skip(offset).ToArray());
                           offset += Util.ByteArrayToInt(this.SourceInfo.Size);
                       }
                    }catch(Exception ex) { Trace.WriteLine(ex.ToString()); }
                }
            }
        }

        /// <summary>
        /// Fixed 20-byte header copied field by field by position, so field order and sizes must
        /// match the wire layout.
        /// </summary>
        private class MelbetecAlarmFormatBasic
        {
            /// <summary>
            /// Sum of the field sizes below: 4 + 2 + 6 date bytes + 8 single bytes = 20.
            /// </summary>
            public const int Length = 0x14;
            public byte[] IPAddr = new byte[4];	// IP address of PLUS detector
            public byte[] LogNo = new byte[2];	// Log NO. (count from 1)
            public byte[] Year = new byte[1];	// YEAR (BCD, AD 2000 + n from alarm occurrence):Universal time of server(checked generation time is returned when more MIP messages are sent.)
            public byte[] Month = new byte[1];	// MONTH(BCD, 1-12) :Universal time of server(checked generation time is returned when more MIP messages are sent.)
            public byte[] Day = new byte[1];	// DAY (BCD, 1-31)	:Universal time of server(checked generation time is returned when more MIP messages are sent.)
            public byte[] Hour = new byte[1];	// HOUR (BCD, 0-23)	:Universal time of server(checked generation time is returned when more MIP messages are sent.)
            public byte[] Minute = new byte[1];	// MINUTE (BCD)		:Universal time of server(checked generation time is returned when more MIP messages are sent.)
            public byte[] Second = new byte[1];	// SECOND (BCD)		:Universal time of server(checked generation time is returned when more MIP messages are sent.)
            public byte[] AlarmType = new byte[1];	// alarm type (by event)
            public byte[] CameraNo = new byte[1];	// Camera NO.
            public byte[] Padding = new byte[1];		// padding 0
            public byte[] ExtMessageFlag = new byte[1];	// extended information flag (0:not attached, 1: attached)
            public byte[] ImageFlag = new byte[1];		// flag if any image is attached (0:not attached, 1:jpg image attached)
            public byte[] ImageCount = new byte[1];	// how many images are attached? (0:not attached, 1-80:numbers attached)
            public byte[] FlameRate = new byte[1];		// speed at local camera().(wait from one alarming and the recording of the following alarming(corresponding to the prerecording of the following alarm message))
            public byte[] PreImageCount = new byte[1];	// the number of stills which have been come before occurs alarm.
            /// <summary>
            /// Shorter input leaves every field as zero bytes instead of throwing.
            /// </summary>
            public MelbetecAlarmFormatBasic(byte[] data)
            {
                if (data.Length >= Length)
                {
                    int index = 0;

                    Array.Copy(data, index, this.IPAddr, 0, this.IPAddr.Length);
                    index += this.IPAddr.Length;
                    Array.Copy(data, index, this.LogNo, 0, this.LogNo.Length);
                    index += this.LogNo.Length;
                    Array.Copy(data, index, this.Year, 0, this.Year.Length);
                    index += this.Year.Length;
                    Array.Copy(data, index, this.Month, 0, this.Month.Length);
                    index += this.Month.Length;
                    Array.Copy(data, index, this.Day, 0, this.Day.Length);
                    index += this.Day.Length;
                    Array.Copy(data, index, this.Hour, 0, this.Hour.Length);
                    index += this.Hour.Length;
                    Array.Copy(data, index, this.Minute, 0, this.Minute.Length);
                    index += this.Minute.Length;
                    Array.Copy(data, index, this.Second, 0, this.Second.Length);
                    index += this.Second.Length;
                    Array.Copy(data, index, this.AlarmType, 0, this.AlarmType.Length);
                    index += this.AlarmType.Length;
                    Array.Copy(data, index, this.CameraNo, 0, this.CameraNo.Length);
                    index += this.CameraNo.Length;
                    Array.Copy(data, index, this.Padding, 0, this.Padding.Length);
                    index += this.Padding.Length;
                    Array.Copy(data, index, this.ExtMessageFlag, 0, this.ExtMessageFlag.Length);
                    index += this.ExtMessageFlag.Length;
                    Array.Copy(data, index, this.ImageFlag, 0, this.ImageFlag.Length);
                    index += this.ImageFlag.Length;
                    Array.Copy(data, index, this.ImageCount, 0, this.ImageCount.Length);
                    index += this.ImageCount.Length;
                    Array.Copy(data, index, this.FlameRate, 0, this.FlameRate.Length);
                    index += this.FlameRate.Length;
                    Array.Copy(data, index, this.PreImageCount, 0, this.PreImageCount.Length);
                    index += this.PreImageCount.Length;
                }
            }
        }

        /// <summary>
        /// Variable-length block: an 8-byte header of ID, Size, Category, MessageID and Padding,
        /// followed by Data.
        /// </summary>
        private class MelbetecAlarmFormatExtended
        {
            /// <summary>
            /// MaxLength is the largest slice accepted, and MaxDataLength is that minus the 8-byte
            /// header: 0x200 - 8 = 0x1f8.
            /// </summary>
            public const int MaxLength = 0x200;
            public const int MinLength = 0x0c;
            public const int MaxDataLength = 0x1f8;
            public byte[] ID = new byte[2];	// ID, always 0x0001
            public byte[] Size = new byte[2];	// size in bytes
            public byte[] Category = new byte[1];	// fixed value　Maintaining 0xfd (working information class)
            public byte[] MessageID = new byte[1];	// 0x01 (working information) or 0x03 (alarm deletion)
            public byte[] Padding = new byte[2];	// fixed
            public byte[] Data;				// data

            public MelbetecAlarmFormatExtended(byte[] data)
            {
                // A slice outside 12..512 bytes leaves the header zeroed and Data null. Because
                // the caller passes everything after the offset, a trailing section can push the
                // slice past 512.
                if (MelbetecAlarmFormatExtended.MinLength <= data.Length && data.Length <= MelbetecAlarmFormatExtended.MaxLength)
                {
                    int index = 0;

                    Array.Copy(data, index, this.ID, 0, this.ID.Length);
                    index += this.ID.Length;
                    Array.Copy(data, index, this.Size, 0, this.Size.Length);
                    index += this.Size.Length;
                    Array.Copy(data, index, this.Category, 0, this.Category.Length);
                    index += this.Category.Length;
                    Array.Copy(data, index, this.MessageID, 0, this.MessageID.Length);
                    index += this.MessageID.Length;
                    Array.Copy(data, index, this.Padding, 0, this.Padding.Length);
                    index += this.Padding.Length;
                    // Size counts the header too, so the data length is Size minus 8. For example,
                    // Size 0x0030 = 48 gives 40 data bytes, capped at 504. Take returns fewer
                    // bytes when the slice is shorter, and none when Size is under 8.
                    int size = Util.ByteArrayToInt(this.Size) - index;
                    if (size > MaxDataLength) size = MaxDataLength;
                    this.Data = data.Skip(index).Take(size).ToArray();
                    index += this.Data.Length;
                }
            }

        }

        /// <summary>
        /// Fixed 24-byte section copied field by field in wire order; shorter input leaves every
        /// field zero.
        /// </summary>
        private class MelbetecAlarmFormatSourceInfo
        {
            /// <summary>
            /// Sum of the field sizes below: 2 + 2 + 6 + 1 + 2 + 9 single bytes + 2 = 24.
            /// </summary>
            public const int Length = 0x18;
            public byte[] ID = new byte[2];	// ID, fixed value 0x0002 
            public byte[] Size = new byte[2];	// 0x20
            public byte[] MACAddr = new byte[6];	// MAC address
            public byte[] CameraNo = new byte[1];	// 0:not defined  1-60:channel No.
            public byte[] Year = new byte[2];	// 200 ~ 
            public byte[] Month = new byte[1];	// 1-12
            public byte[] Day = new byte[1];	// 1-31
            public byte[] Hour = new byte[1];	// 0-23
            public byte[] Minute = new byte[1];	// 0-60
            public byte[] Second = new byte[1];	// 0-60
            public byte[] Timezone = new byte[1];	// from disconnectrity point: 0(-) or 1(+)
            public byte[] TimezoneHour = new byte[1];	// from disconnectrity point: hour
            public byte[] TimezoneMinute = new byte[1];	// from disconnectrity point: minute
            public byte[] SummerTime = new byte[1];	// 0(never use) or 1 
            public byte[] Padding = new byte[2];	// 0x0000
            public MelbetecAlarmFormatSourceInfo(byte[] data)
            {
                if (data.Length >= Length)
                {
                    int index = 0;


                    Array.Copy(data, index, this.ID, 0, this.ID.Length);
                    index += this.ID.Length;
                    Array.Copy(data, index, this.Size, 0, this.Size.Length);
                    index += this.Size.Length;
                    Array.Copy(data, index, this.MACAddr, 0, this.MACAddr.Length);
                    index += this.MACAddr.Length;
                    Array.Copy(data, index, this.CameraNo, 0, this.CameraNo.Length);
                    index += this.CameraNo.Length;
                    Array.Copy(data, index, this.Year, 0, this.Year.Length);
                    index += this.Year.Length;
                    Array.Copy(data, index, this.Month, 0, this.Month.Length);
                    index += this.Month.Length;
                    Array.Copy(data, index, this.Day, 0, this.Day.Length);
                    index += this.Day.Length;
                    Array.Copy(data, index, this.Hour, 0, this.Hour.Length);
                    index += this.Hour.Length;
                    Array.Copy(data, index, this.Minute, 0, this.Minute.Length);
                    index += this.Minute.Length;
                    Array.Copy(data, index, this.Second, 0, this.Second.Length);
                    index += this.Second.Length;
                    Array.Copy(data, index, this.Timezone, 0, this.Timezone.Length);
                    index += this.Timezone.Length;
                    Array.Copy(data, index, this.TimezoneHour, 0, this.TimezoneHour.Length);
                    index += this.TimezoneHour.Length;
                    Array.Copy(data, index, this.TimezoneMinute, 0, this.TimezoneMinute.Length);
                    index += this.TimezoneMinute.Length;
                    Array.Copy(data, index, this.SummerTime, 0, this.SummerTime.Length);
                    index += this.SummerTime.Length;
                    Array.Copy(data, index, this.Padding, 0, this.Padding.Length);
                    index += this.Padding.Length;
                }
            }
        }

        private class Util
        {
            /// <summary>
            /// Reads the bytes as a big-endian signed integer of the widest size that fits: 8 or
            /// more bytes as Int64 truncated to int, 4 as Int32, 2 as Int16, and 1 as an unsigned
            /// byte. For example, {0x01, 0x20} gives 0x0120 = 288, while {0x80, 0x00} gives -32768.
            /// </summary>
            public static int ByteArrayToInt(byte[] b)
            {
                // Reverses a copy, so the caller's array, such as a section's Size field, stays as
                // received.
                byte[] _b = (byte[])b.Clone();
                if (BitConverter.IsLittleEndian) Array.Reverse(_b);
                if (b.Length >= 8) return (int)BitConverter.ToInt64(_b, 0);
                else if (b.Length >= 4) return BitConverter.ToInt32(_b, 0);
                else if (b.Length >= 2) return BitConverter.ToInt16(_b, 0);
                else if (b.Length >= 1) return Convert.ToInt32(_b[0]);
                else return 0;
            }
            public static int BCDToDec(byte[] ar)
            {
                // A null or empty array counts as 0.
                if (ar != null && ar.Length > 0) return BCDToDec(ar[0]);
                else return 0;
            }
            /// <summary>
            /// Treats the two hex digits as decimal digits: 0x59 formats as '59' and parses to 59.
            /// A byte with a nibble above 9, such as 0x1A, fails to parse and gives 0.
            /// </summary>
            public static int BCDToDec(byte v)
            {
                int ret = 0;
                if (int.TryParse(v.ToString("X"), out ret)) { return ret; }
                return 0;
            }
        }

        #region IDisposable Support
        /// <summary>
        /// Cancels the loop and stops the listener, which makes a pending accept throw so the loop
        /// sees the cancellation; the continuation then disposes the token and clears the fields.
        /// Only handlers added through the two Set methods are removed.
        /// </summary>
        public void Dispose()
        {
            if (this._cancelTcplisten != null) this._cancelTcplisten.Cancel();
            if (this._tcplistener != null) this._tcplistener.Stop();
            if (this._lastRTAlarmEventHandler != null) this.evFaceRTAlarm -= this._lastRTAlarmEventHandler;
            if (this._lastAlarmDeleteEventHandler != null) this.evFaceAlarmDelete -= this._lastAlarmDeleteEventHandler;
        }
        #endregion
    }

    /// <summary>
    /// Filled by AnalyzeReceivedData from a 0x01 message; every value except the address and time
    /// is passed on as the received text.
    /// </summary>
    public class FaceRTAlarmEventArgs : EventArgs
    {
        /// <summary>
        /// Dotted IPv4 text from the basic header, or null when the message had no basic section.
        /// </summary>
        public string ServerIPAddr;
        /// <summary>
        /// Built from the header's BCD fields; default(DateTime) when the message had no basic
        /// section.
        /// </summary>
        public DateTime AlarmDateTime;
        public string Guid;
        public string Category;
        public string Score;

        public string SVID;

        public string ALMID = string.Empty;
        public string REGID = string.Empty;
        public string MODE = string.Empty;
        public string AREAID = string.Empty;

        public string DCTPATH;

        public string REGPATH;
    }

    /// <summary>
    /// Filled from a 0x03 message; each field is null when its key was absent.
    /// </summary>
    public class FaceAlarmDeleteEventArgs : EventArgs
    {
        public string ALID;

        public string SVID;
    }
}
