/*
 * Project kind strings written in upper case, because OBDELIXProgIdEditor upper-cases Project.Kind
 * before switching on the first two of them.
 */
namespace ObroVik.Extensions.Design
{
	class LangKinds
	{
		//Languages
		public const string CSharpProjectKind = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";
		public const string VBProjectKind = "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}";
		public const string VCProjectKind = "{8BC9CEB8-8B4A-11D0-8D11-00A0C91BC942}";
		public const string JSharpProjectKind = "{E6FDF86B-F3D1-11D4-8576-0002A516ECE8}";
		public const string ChromeProjectKind = "{656346D9-4656-40DA-A068-22D5425D4639}";
	}
}
