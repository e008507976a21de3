// Stand-in: the UI automation layer (namespaces Infragistics.Win.UIAutomation and its Stubs, which no
// part declares) that 021's Ribbon names. Nothing calls into it: the marker interface and the
// provider stub carry no members.
namespace Infragistics.Win.UIAutomation
{
	/// <summary>Marks an object that provides UI automation peers.</summary>
	public interface IProvideUIAutomation
	{
	}
}

namespace Infragistics.Win.UIAutomation.Stubs
{
	/// <summary>The automation provider of a fragment of a control.</summary>
	public class FragmentUIAProviderStub
	{
	}
}
