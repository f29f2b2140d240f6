using System;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys
{
	/// <summary>
	/// 顔照合パネルの例外クラス
	/// </summary>
	public class FaceMatchingException : Exception
	{
		/// <summary>
		/// コンストラクタ(引数なし)
		/// </summary>
		public FaceMatchingException()
		{
			//NOP
		}

		/// <summary>
		/// コンストラクタ(引数message)
		/// </summary>
		/// <param name="message">メッセージ</param>
		public FaceMatchingException(string message)
			: base(message)
		{
			//NOP
		}

		/// <summary>
		/// コンストラクタ(引数innerException)
		/// </summary>
		/// <param name="innerException">内部例外</param>
		public FaceMatchingException(Exception innerException)
			: base("FaceMatchingSystemException", innerException)
		{
			//NOP
		}

		/// <summary>
		/// コンストラクタ(引数messageとinnerException)
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="innerException">内部例外</param>
		public FaceMatchingException(string message, Exception innerException)
			: base(message, innerException)
		{
			//NOP
		}
	}
}
