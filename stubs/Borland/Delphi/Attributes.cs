// Stand-in for Borland's Delphi for .NET runtime and VCL.NET, which cannot be had here: the
// attributes that the compiler puts on class methods, alias types, interface parameters, Variant
// values and component names. All of them are metadata only.
namespace Borland.Delphi
{
	/// <summary>Marks a return value with the alias type it was declared as.</summary>
	[global::System.AttributeUsage(global::System.AttributeTargets.ReturnValue | global::System.AttributeTargets.Parameter)]
	public sealed class TAliasTypeAttribute : global::System.Attribute
	{
		public TAliasTypeAttribute(global::System.Type AliasType) { this.AliasType = AliasType; }
		public global::System.Type AliasType;
	}

	/// <summary>Marks a class method; Kind 4 is a static class method taking its metaclass as Self.</summary>
	[global::System.AttributeUsage(global::System.AttributeTargets.Method)]
	public sealed class TMethodAttribute : global::System.Attribute
	{
		public TMethodAttribute(int Kind) { this.Kind = Kind; }
		public int Kind;
	}

	/// <summary>Marks an object parameter that holds a Delphi interface reference.</summary>
	[global::System.AttributeUsage(global::System.AttributeTargets.Parameter)]
	public sealed class IInterfaceAttribute : global::System.Attribute
	{
	}
}

namespace Borland.Vcl
{
	/// <summary>Marks an object value that is a Delphi Variant.</summary>
	[global::System.AttributeUsage(global::System.AttributeTargets.Property | global::System.AttributeTargets.Parameter | global::System.AttributeTargets.ReturnValue)]
	public sealed class VariantAttribute : global::System.Attribute
	{
	}

	/// <summary>Marks a string that is a component name.</summary>
	[global::System.AttributeUsage(global::System.AttributeTargets.Parameter | global::System.AttributeTargets.ReturnValue)]
	public sealed class TComponentNameAttribute : global::System.Attribute
	{
	}
}
