// Stand-in for the key module A9EKM_SME_XT02, which hides its strings. It hands back no secret of
// its own: the key it gives is made at run time, once per process.
using System;

namespace A9EKM_SME_XT02
{
	public static class AE9K
	{
		private static readonly string RunTimeKey = Guid.NewGuid().ToString("N");

		/// <summary>
		/// Writes the key asked for by mode into key; 0 on success.
		/// </summary>
		public static int selpc(int mode, ref string key)
		{
			key = RunTimeKey;
			return 0;
		}
	}
}
