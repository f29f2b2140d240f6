/*
 * Builds lists of face rectangles either from a comma-separated string of integers or from
 * detection results. The string form reads values in groups of four (left, top, width, height). It
 * drops any incomplete group at the end and wraps every failure in FaceMatchingException. The
 * detection-result forms read the display rectangle or the raw rectangle of the first facenum
 * entries. Each box is made square by trimming its longer side evenly on both ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calbevia.Plugins.FaceMatching.Common;

using CALRIVEX.Lib.Common;
using CALRIVEX.control.GUI.FMPanel;
using Lib_CFaceDetect;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys
{
	//FaceData变换类
	class FaceDataList : List<FaceData>
	{
		/// <summary>
		/// 禁止使用默认构造方法
		/// </summary>
		private FaceDataList()
		{
			//NOP
		}
		
		/// <summary>
		/// dlgHistoryViewerにバックアップされた文字列を使用してListを復元する
		/// </summary>
		/// <param name="faceData">faceData</param>
		public FaceDataList( string faceData )
		{
			try
			{
				string[] faceDataStringArry = faceData.Split(',');

				// With 10 values, 10 % 4 = 2, so the last two are removed and 8 values are left
				// for two rectangles. An empty string splits into one empty element, which is
				// dropped here, so the list ends up empty.
				if( faceDataStringArry.Length % 4 > 0)
				{
					List<string> tmplist = new List<string>(faceDataStringArry);
					// Removes entries from the last index backwards, so each index is still valid
					// after the previous removal.
					for ( int i = 0; i < (faceDataStringArry.Length % 4) ; i++ )
					{
						// 4個単位に満たない末尾の要素を削除
						tmplist.RemoveAt((faceDataStringArry.Length - ( 1 + i ) ));
					}
					faceDataStringArry = tmplist.ToArray();
				}

				for (int i = 0; i < faceDataStringArry.Length; i = i + 4)
				{
					int tlx		= int.Parse(faceDataStringArry[i	 ]);
					int tly		= int.Parse(faceDataStringArry[i + 1]);
					int width	= int.Parse(faceDataStringArry[i + 2]);
					int height	= int.Parse(faceDataStringArry[i + 3]);
					this.Add(new FaceData(tlx, tly, width, height));
				}
			}
			catch (Exception ex)
			{
				//FaceMatchingSystemExceptionをスローする
				throw new FaceMatchingException(ex);
			}
		}

		/// <summary>
		/// Reads dispRect of the first facenum results, so facenum must not exceed the array
		/// length. Nothing here catches an out-of-range index.
		/// </summary>
		public FaceDataList(DetectResultAsm[] detResults, int facenum)
		{
			for (int i = 0; i < facenum; i++)
			{
				int x = detResults[i].dispRect[0];
				int y = detResults[i].dispRect[1];
				int w = detResults[i].dispRect[2];
				int h = detResults[i].dispRect[3];
				// Makes the box square around its centre. For example, w 40 and h 50 give add 10,
				// so y moves down 5 and h becomes 40. An odd difference is halved by integer
				// division.
				if (h > w)
				{
					int add = h - w;
					y += add / 2;
					h = w;
				}
				else if (w > h)
				{
					int add = w - h;
					x += add / 2;
					w = h;
				}

				this.Add(new FaceData(x, y, w, h));
			}

		}

		/// <summary>
		/// Applies the same squaring as the constructor above, but uses the rect field of plain
		/// results.
		/// </summary>
		public FaceDataList(DetectResult_ex[] detResults, int facenum)
		{
			for (int i = 0; i < facenum; i++)
			{
				int x = detResults[i].rect[0];
				int y = detResults[i].rect[1];
				int w = detResults[i].rect[2];
				int h = detResults[i].rect[3];
				if (h > w)
				{
					int add = h - w;
					y += add / 2;
					h = w;
				}
				else if (w > h)
				{
					int add = w - h;
					x += add / 2;
					w = h;
				}

				this.Add(new FaceData(x, y, w, h));
			}

		}
        
	}
}
