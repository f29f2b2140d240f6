/*
 * Extends a face tracking result with a ranking score and with face coordinates taken relative to
 * its thumbnail. The score adds the detector confidence to a weight chosen by pose. The position
 * getters read the display rectangle and thumbnail position arrays, and return 0 when either read
 * throws.
 */
using Lib_FaceTracking;

namespace CALRIVEX.Lib.Common
{
	/// <summary>
	/// ASM用に拡張した顔情報
	/// </summary>
	public class DetectResultAsm : DetectResult_ex
	{
		/// <summary>
		/// The score is confidence divided by 10 plus the pose weight. For example, conf 8 with a
		/// front pose gives 0.8 + 1 = 1.8, and with a side pose it gives 1.3.
		/// </summary>
		private const float _detectScore_confDivisor = 10f;
		private const float _detectScore_front = 1f;
		private const float _detectScore_side = 0.5f;
		private const float _detectScore_back = 0.1f;
        
		/// <summary>
		/// Score計算
		/// </summary>
		public static float GetDetectScore(DetectResultAsm detResult)
		{
			float poseScore;

			if (detResult.pose == (int)POSE_OUTLINE.POSE_FULL_AND_FRONT)
			{
				poseScore = _detectScore_front;
			}
			else if (detResult.pose == (int)POSE_OUTLINE.POSE_FULL_AND_LEFT ||
				detResult.pose == (int)POSE_OUTLINE.POSE_FULL_AND_RIGHT ||
				detResult.pose == (int)POSE_OUTLINE.POSE_FULL_AND_DOWNLEFT ||
				detResult.pose == (int)POSE_OUTLINE.POSE_FULL_AND_DOWNRIGHT)
			{
				poseScore = _detectScore_side;
			}
			else if (detResult.pose == (int)POSE_OUTLINE.POSE_FULL_AND_BACK)
			{
				poseScore = _detectScore_back;
			}
			else
			{
				// Any pose not listed above adds nothing, so the score is the confidence term
				// alone.
				poseScore = 0.0f;
			}
			return detResult.conf / _detectScore_confDivisor + poseScore;
		}

		/// <summary>
		/// 回転していない際に画像（サムネイル）の元情報に対しての顔位置X座標を取得
		/// </summary>
		public int GetFacePosX()
		{
			int ret = 0;

			try
			{
				// Subtracts the thumbnail's left edge from the face's left edge, so dispRect[0]
				// 120 and dispThumbPos[0] 100 give 20. A null or too-short array throws, which is
				// swallowed, leaving 0.
				ret = this.dispRect[0] - this.dispThumbPos[0];
			}
			catch
			{

			}

			return ret;
		}
		
		/// <summary>
		/// 回転していない際に画像（サムネイル）の元情報に対しての顔位置Y座標を取得
		/// </summary>
		public int GetFacePosY()
		{
			int ret = 0;

			try
			{
				ret = this.dispRect[1] - this.dispThumbPos[1];
			}
			catch
			{

			}

			return ret;
		}

		/// <summary>
		/// 回転していない際に画像（サムネイル）の元情報に対しての顔幅を取得
		/// </summary>
		public int GetFacePosW()
		{
			int ret = 0;

			try
			{
				// Width and height need no offset, because only the origin is shifted into
				// thumbnail coordinates.
				ret = this.dispRect[2];
			}
			catch
			{

			}

			return ret;
		}

		/// <summary>
		/// 回転していない際に画像（サムネイル）の元情報に対しての顔高さを取得
		/// </summary>
		public int GetFacePosH()
		{
        	int ret = 0;

			try
			{
				ret = this.dispRect[3];
			}
			catch
			{

			}

			return ret;

        }

	}
}
