/*
 * Gives the native tracking image container a type name in this namespace, adding no members of
 * its own.
 */
using Lib_FaceTracking;

namespace CALRIVEX.Lib.Common
{
	public class CMCTImageContainerAsm : CMCTImageContainer_ex
	{
	}
}
