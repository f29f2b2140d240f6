using System;
using System.Drawing;
using Lib_FaceTracking;

namespace CALRIVEX.Lib.Common
{
	/// <summary>
	/// Every native call takes _syncObject so that Init, detection and Dispose never overlap on one
	/// instance.
	/// </summary>
	public class CMultiCameraTrackingAsm : CMultiCameraTracking_ex
	{
		#region プライベート
		/// <summary>
		/// 排他ロック用オブジェクト
		/// </summary>
		private object _syncObject = new object();

		#endregion

		#region パブリック

		/// <summary>
		/// 初期化処理
		/// 
		/// CMultiCameraTracking.dll（ネイティブDLL）の初期化を行う。
		/// 
		/// </summary>
		/// <returns>初期化成否(true:初期化成功/false:初期化失敗)</returns>
		public bool Init()
		{
			bool ret = false;
			bool isLocked = false;

			try
			{
				//呼出元スレッドに排他権限を付与する。
				//このとき、権限が取得できない場合、他のスレッドの処理が終わるまで待機する
				System.Threading.Monitor.Enter(this._syncObject, ref isLocked);
				//初期化情報ファイルのパスを作成
				string iniFilePath = System.IO.Directory.GetCurrentDirectory() + "\\MultiCameraTracking.ini";

				//ネイティブDLLをロードと顔検出機能の初期化
				if (base.Init(iniFilePath) != 0)
				{
					return ret;
				}
			}
			catch (Exception)
			{
				return ret;
			}
            finally
            {
                //排他権限を消去する。
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this._syncObject);
                }
            }

            // Reached only when the native Init returned zero and nothing threw.
            ret = true;

			return ret;
		}

		/// <summary>
		/// 顔検出実行（PictureBox用ラッパー）
		/// 
		/// ExecDetectの機能を備えており、入力I/Fが「PictureBoxのImage」になっている。
		/// Image→CMCTImage（MCT用画像データ）への変換を内部的に行っているので、
		/// 呼出側では「CMCTImage」の意識は不要である。
		/// 
		/// </summary>
		/// <param name="videoImage">入力画像データ（PictureBoxのImage）</param>
		/// <param name="camNo">カメラ番号</param>
		/// <param name="detResults">顔の認識結果出力（out）</param>
		/// <param name="facenum">認識した顔の数出力（out）</param>
		/// <returns></returns>
		public bool ExecDetectWrap(Image videoImage, int camNo, ref CMCTImageContainerAsm image, ref DetectResultAsm[] detResults, ref int facenum)
		{
			bool ret = false;
			bool isLocked = false;

			try
			{
				//呼出元スレッドに排他権限を付与する。
				//このとき、権限が取得できない場合、他のスレッドの処理が終わるまで待機する
				System.Threading.Monitor.Enter(this._syncObject, ref isLocked);
				if (videoImage == null)
				{
					return ret;
				}
				// Converts the managed Image into the native container; nonzero means the
				// conversion failed and no detection runs.
				if (image.SetRGBRawData(videoImage, videoImage.Width, videoImage.Height) != 0)
				{
					return ret;
				}

				// Runs while the lock is still held, so ExecDetectCommon takes no lock of its own.
				ret = this.ExecDetectCommon(camNo, ref image, ref detResults, ref facenum);
            }
            finally
            {
                //排他権限を消去する。
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this._syncObject);
                }
            }

			return ret;
		}

		/// <summary>
		/// 顔検出実行（ファイル読込み用ラッパー）
		/// 
		/// ExecDetectの機能を備えており、入力Iとして「イメージファイル名」を入力できるようになっている。
		/// ファイル名→CMCTImage（MCT用画像データ）への変換を内部的に行っているので、
		/// 呼出側では「CMCTImage」の意識は不要である。
		/// 
		/// </summary>
		/// <param name="filename">入力画像ファイル</param>
		/// <param name="camNo">カメラ番号</param>
		/// <param name="detResults">顔の認識結果出力（out）</param>
		/// <param name="facenum">認識した顔の数出力（out）</param>
		/// <returns></returns>
		public bool ExecDetectWrap(string filename, int camNo, ref CMCTImageContainerAsm image, ref DetectResultAsm[] detResults, ref int facenum)
		{
			bool ret = false;
			bool isLocked = false;

			try
			{
				//呼出元スレッドに排他権限を付与する。
				//このとき、権限が取得できない場合、他のスレッドの処理が終わるまで待機する
				System.Threading.Monitor.Enter(this._syncObject, ref isLocked);
				// Nonzero from Load means the file could not be read into the container.
				if (image.Load(filename) != 0)
				{
					return ret;
				}

				ret = this.ExecDetectCommon(camNo, ref image, ref detResults, ref facenum);
			}
			finally
			{
                //排他権限を消去する。
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this._syncObject);
                }
			}

			return ret;
		}
		
		/// <summary>
		/// 顔検出実行（共通処理）
		/// 
		/// 現在時刻を入力時刻として、ネイティブの顔検出を実行する。
		/// 
		/// </summary>
		/// <returns>検出成否</returns>
		private bool ExecDetectCommon(int camNo, ref CMCTImageContainerAsm image, ref DetectResultAsm[] detResults, ref int facenum)
		{
			bool ret = false;


			// 入力情報（カメラ入力時刻）記録用
			CMCTTime_ex inputTime = new CMCTTime_ex();

			// 入力画像に対し、現在時刻から顔検出を行う
			inputTime.GetTime();
			// The current time is stamped as the capture time of the frame; the tracker uses it to
			// link faces across calls. inputTime is released whether detection succeeds, fails or
			// throws.
			try
			{
				if (this.ExecDetect(camNo, 1, inputTime, image, detResults, ref facenum) != 0)
				{
					return ret;
				}
			}
			finally
			{
				inputTime.Dispose();
			}


			ret = true;

			return ret;

		}

		#endregion

		/// <summary>
		/// リソースの開放
		/// 
		/// ネイティブの認識処理を終了し、生成したメモリを解放する。
		/// 
		/// </summary>
		public void Dispose()
		{
			bool isLocked = false;

			try
			{
				//呼出元スレッドに排他権限を付与する。
				//このとき、権限が取得できない場合、他のスレッドの処理が終わるまで待機する
				System.Threading.Monitor.Enter(this._syncObject, ref isLocked);
				//ネイティブの認識処理を終了する
				base.Exit();

				//ネイティブ内で生成したメモリを解放する
				base.Dispose();
			}
            finally
            {
                //排他権限を消去する。
                if (isLocked)
                {
                    System.Threading.Monitor.Exit(this._syncObject);
                }
            }
        }
    }
}
