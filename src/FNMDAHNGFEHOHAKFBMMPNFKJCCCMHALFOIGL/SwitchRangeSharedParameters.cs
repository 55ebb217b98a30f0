using System;
using System.Security.Cryptography;
using System.Text;
using Parameters;

namespace FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL
{
	/// <summary>
	/// Shared parameters of the switch range parts, looked up by Guid. Each is named after its
	/// field, and its Guid is the MD5 hash of that name.
	/// </summary>
	public static class SwitchRangeSharedParameters
	{
		public static readonly SharedParameterDefinition NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML = Define(nameof(NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML));

		public static readonly SharedParameterDefinition LJAPDBANKFKBPIGOHJNMNJGNALBOONCIOFDB = Define(nameof(LJAPDBANKFKBPIGOHJNMNJGNALBOONCIOFDB));

		public static readonly SharedParameterDefinition BMCCNIAAHHIHJPLCONCJAHADJNDFKNOHOBPH = Define(nameof(BMCCNIAAHHIHJPLCONCJAHADJNDFKNOHOBPH));

		public static readonly SharedParameterDefinition NBFECKBPENLNIJPLPNBCFIDIFBOJILJDKKHA = Define(nameof(NBFECKBPENLNIJPLPNBCFIDIFBOJILJDKKHA));

		public static readonly SharedParameterDefinition JFIHKOIBBDFJEGBAIFOHJHPPGHLIPNCDLALL = Define(nameof(JFIHKOIBBDFJEGBAIFOHJHPPGHLIPNCDLALL));

		public static readonly SharedParameterDefinition EGECIAKCHGEFOKBKGFKFFAKCOJOHLKMBILMM = Define(nameof(EGECIAKCHGEFOKBKGFKFFAKCOJOHLKMBILMM));

		public static readonly SharedParameterDefinition DBFICLPPEKEIDDHJNMDMKANPMJEMAIJIDKOL = Define(nameof(DBFICLPPEKEIDDHJNMDMKANPMJEMAIJIDKOL));

		private static SharedParameterDefinition Define(string name)
		{
			using (MD5 md5 = MD5.Create())
			{
				return new SharedParameterDefinition(name, new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name))), name, string.Empty, -1, string.Empty, 1, 1, default);
			}
		}
	}
}
