// Stand-in for VCL.NET's component support (unit Classes) and the Delphi runtime's TObject
// helper, which cannot be had here. A VCL component is a System.ComponentModel.Component; the
// class helpers below give it TComponent's owner, name, tag and notification behaviour, kept per
// component in a side table. Streaming, actions and the form designer have no host here: those
// members do what TComponent does by default when nothing overrides them.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Component = System.ComponentModel.Component;

namespace Borland.Vcl
{
	public delegate void TGetChildProc(Component Child);

	public enum TOperation { opInsert, opRemove }

	public class TFiler
	{
	}

	public class TReader : TFiler
	{
	}

	public class TWriter : TFiler
	{
	}

	public class TComponentSite
	{
	}

	public class TBasicAction
	{
	}

	public interface IDesignerNotify
	{
	}

	/// <summary>TComponent's overridable members, reached by the helpers on any component that has them.</summary>
	public interface IComponentOverrides
	{
		void SetName(string NewName);
		void GetChildren(TGetChildProc Proc, Component Root);
		Component GetChildOwner();
		Component GetChildParent();
		void SetChildOrder(Component Child, int Order);
		void Loaded();
		void Notification(Component AComponent, TOperation Operation);
		void PaletteCreated();
		void ReadState(TReader Reader);
		void WriteState(TWriter Writer);
		void Updating();
		void Updated();
		void ValidateRename(Component AComponent, string CurName, string NewName);
		void ValidateContainer(Component AComponent);
		void ValidateInsert(Component AComponent);
	}

	/// <summary>TPersistent's overridable members.</summary>
	public interface IPersistentOverrides
	{
		void DefineProperties(TFiler Filer);
		global::System.MarshalByRefObject GetOwner();
		void AssignTo(global::System.MarshalByRefObject Dest);
	}

	/// <summary>Walks the components that a component owns, in the order they were inserted.</summary>
	public class TComponentEnumerator
	{
		readonly Component[] FList;
		int FIndex = -1;

		internal TComponentEnumerator(Component[] List)
		{
			FList = List;
		}

		public Component Current
		{
			get { return FList[FIndex]; }
		}

		public bool MoveNext()
		{
			FIndex++;
			return FIndex < FList.Length;
		}
	}

	public static partial class TComponentHelper
	{
		internal class ComponentData
		{
			public string Name = "";
			public object Tag;
			public Component Owner;
			public readonly List<Component> Components = new List<Component>();
			public readonly List<Component> FreeNotifies = new List<Component>();
		}

		static readonly ConditionalWeakTable<Component, ComponentData> Table = new ConditionalWeakTable<Component, ComponentData>();

		internal static ComponentData Data(Component C)
		{
			return Table.GetValue(C, c => new ComponentData());
		}

		/// <summary>TComponent.Create: AOwner (may be null) takes the new component into its list.</summary>
		public static void Create(Component Self, Component AOwner)
		{
			Data(Self);
			Self.Disposed += (Sender, Args) => HandleDisposed(Self, Sender, Args);
			if (AOwner != null)
				InsertComponent(AOwner, Self);
		}

		/// <summary>COM registration of the class; there is no registry here.</summary>
		public static void UpdateRegistry(Borland.Delphi.DelphiObjectMetaclassBase Self, bool Register, string ClassID, string ProgID)
		{
		}

		public static string GetName(Component Self)
		{
			return Data(Self).Name;
		}

		/// <summary>The owner checks the new name first, then the name is changed.</summary>
		public static void SetName(Component Self, string NewName)
		{
			Component Owner = Data(Self).Owner;
			if (Owner is IComponentOverrides)
				((IComponentOverrides) Owner).ValidateRename(Self, GetName(Self), NewName);
			else if (Owner != null)
				ValidateRename(Owner, Self, GetName(Self), NewName);
			ChangeName(Self, NewName);
		}

		/// <summary>The name is written by the streaming system itself, never as a property.</summary>
		public static bool stored_Name(Component Self)
		{
			return false;
		}

		public static void ChangeName(Component Self, string NewName)
		{
			Data(Self).Name = NewName ?? "";
		}

		public static object GetTag(Component Self)
		{
			return Data(Self).Tag;
		}

		public static void SetTag(Component Self, object Value)
		{
			Data(Self).Tag = Value;
		}

		public static void DefineProperties(Component Self, TFiler Filer)
		{
		}

		public static void ReadState(Component Self, TReader Reader)
		{
		}

		public static void WriteState(Component Self, TWriter Writer)
		{
		}

		public static void GetChildren(Component Self, TGetChildProc Proc, Component Root)
		{
		}

		public static Component GetChildOwner(Component Self)
		{
			return null;
		}

		public static Component GetChildParent(Component Self)
		{
			return null;
		}

		public static global::System.MarshalByRefObject GetOwner(Component Self)
		{
			return Data(Self).Owner;
		}

		public static void SetChildOrder(Component Self, Component Child, int Order)
		{
		}

		public static void Loaded(Component Self)
		{
		}

		/// <summary>A component being removed is forgotten, and the owned components are told too.</summary>
		public static void Notification(Component Self, Component AComponent, TOperation Operation)
		{
			if (Operation == TOperation.opRemove && AComponent != null)
				RemoveFreeNotification(Self, AComponent);
			foreach (Component C in Data(Self).Components.ToArray())
			{
				if (C is IComponentOverrides)
					((IComponentOverrides) C).Notification(AComponent, Operation);
			}
		}

		public static void PaletteCreated(Component Self)
		{
		}

		public static void Updating(Component Self)
		{
		}

		public static void Updated(Component Self)
		{
		}

		public static TComponentSite GetSiteObject(Component Self)
		{
			return null;
		}

		/// <summary>A disposed component leaves its owner, and those that asked for it are notified.</summary>
		public static void HandleDisposed(Component Self, object Sender, global::System.EventArgs Args)
		{
			ComponentData D = Data(Self);
			if (D.Owner != null)
				RemoveComponent(D.Owner, Self);
			foreach (Component C in D.FreeNotifies.ToArray())
			{
				Data(C).FreeNotifies.Remove(Self);
				if (C is IComponentOverrides)
					((IComponentOverrides) C).Notification(Self, TOperation.opRemove);
			}
			D.FreeNotifies.Clear();
		}

		public static void SetAncestor(Component Self, bool Value)
		{
		}

		public static void SetDesigning(Component Self, bool Value, bool SetChildren)
		{
		}

		public static void SetInline(Component Self, bool Value)
		{
		}

		public static void SetDesignInstance(Component Self, bool Value)
		{
		}

		/// <summary>Two components that Self owns may not share a name (case ignored).</summary>
		public static void ValidateRename(Component Self, Component AComponent, string CurName, string NewName)
		{
			if (!string.IsNullOrEmpty(NewName) && string.Compare(CurName, NewName, global::System.StringComparison.OrdinalIgnoreCase) != 0)
			{
				Component Found = FindComponent(Self, NewName);
				if (Found != null && Found != AComponent)
					throw new global::System.ArgumentException("A component named " + NewName + " already exists");
			}
		}

		public static void ValidateContainer(Component Self, Component AComponent)
		{
			if (AComponent is IComponentOverrides)
				((IComponentOverrides) AComponent).ValidateInsert(Self);
		}

		public static void ValidateInsert(Component Self, Component AComponent)
		{
		}

		/// <summary>Frees every owned component, the last inserted first.</summary>
		public static void DestroyComponents(Component Self)
		{
			List<Component> List = Data(Self).Components;
			while (List.Count > 0)
			{
				Component C = List[List.Count - 1];
				RemoveComponent(Self, C);
				Borland.Delphi.TObjectHelper.Free(C);
			}
		}

		public static void Destroying(Component Self)
		{
		}

		/// <summary>No action here is aimed at a plain component, so none is handled.</summary>
		public static bool ExecuteAction(Component Self, TBasicAction Action)
		{
			return false;
		}

		public static bool UpdateAction(Component Self, TBasicAction Action)
		{
			return false;
		}

		/// <summary>The owned component with the name (case ignored), or null.</summary>
		public static Component FindComponent(Component Self, string AName)
		{
			if (string.IsNullOrEmpty(AName))
				return null;
			foreach (Component C in Data(Self).Components)
			{
				if (string.Compare(GetName(C), AName, global::System.StringComparison.OrdinalIgnoreCase) == 0)
					return C;
			}
			return null;
		}

		/// <summary>Each of the two is notified when the other is freed.</summary>
		public static void FreeNotification(Component Self, Component AComponent)
		{
			if (AComponent == null || AComponent == Self)
				return;
			if (!Data(Self).FreeNotifies.Contains(AComponent))
				Data(Self).FreeNotifies.Add(AComponent);
			if (!Data(AComponent).FreeNotifies.Contains(Self))
				Data(AComponent).FreeNotifies.Add(Self);
		}

		public static void RemoveFreeNotification(Component Self, Component AComponent)
		{
			if (AComponent == null)
				return;
			Data(Self).FreeNotifies.Remove(AComponent);
			Data(AComponent).FreeNotifies.Remove(Self);
		}

		public static TComponentEnumerator GetEnumerator(Component Self)
		{
			return new TComponentEnumerator(Data(Self).Components.ToArray());
		}

		public static Component GetParentComponent(Component Self)
		{
			return null;
		}

		public static string GetNamePath(Component Self)
		{
			return GetName(Self);
		}

		public static bool HasParent(Component Self)
		{
			return false;
		}

		/// <summary>Self becomes AComponent's owner.</summary>
		public static void InsertComponent(Component Self, Component AComponent)
		{
			ComponentData D = Data(AComponent);
			ValidateRename(Self, AComponent, "", D.Name);
			if (D.Owner != null)
				RemoveComponent(D.Owner, AComponent);
			Data(Self).Components.Add(AComponent);
			D.Owner = Self;
		}

		public static void RemoveComponent(Component Self, Component AComponent)
		{
			if (Data(Self).Components.Remove(AComponent))
				Data(AComponent).Owner = null;
		}

		public static void SetParentComponent(Component Self, Component Value)
		{
		}

		public static void SetSubComponent(Component Self, bool IsSubComponent)
		{
		}

		/// <summary>True when the interface reference I is Self itself.</summary>
		public static bool IsImplementorOf(Component Self, object I)
		{
			return I != null && object.ReferenceEquals(I, Self);
		}

		/// <summary>
		/// When I is a component, Self asks to be told when it is freed (opInsert) or stops asking
		/// (opRemove); the result says whether I was a component.
		/// </summary>
		public static bool ReferenceInterface(Component Self, object I, TOperation Operation)
		{
			Component C = I as Component;
			if (C == null)
				return false;
			if (Operation == TOperation.opInsert)
				FreeNotification(Self, C);
			else
				RemoveFreeNotification(Self, C);
			return true;
		}

		public static void ChangeComponentName(Component Instance, string NewName)
		{
			ChangeName(Instance, NewName);
		}

		public static void SetComponentParent(Component Instance, Component Parent)
		{
			SetParentComponent(Instance, Parent);
		}
	}

	public static class TPersistentHelper
	{
		/// <summary>The default AssignTo: nothing knows how to copy Self to Dest.</summary>
		public static void AssignTo(global::System.MarshalByRefObject Self, global::System.MarshalByRefObject Dest)
		{
			throw new global::System.InvalidCastException("Cannot assign a " + (Self == null ? "nil" : Self.GetType().Name)
				+ " to a " + (Dest == null ? "nil" : Dest.GetType().Name));
		}

		/// <summary>The default Assign asks Source to copy itself to Self.</summary>
		public static void Assign(global::System.MarshalByRefObject Self, global::System.MarshalByRefObject Source)
		{
			if (Source is IPersistentOverrides)
				((IPersistentOverrides) Source).AssignTo(Self);
			else
				AssignTo(Source, Self);
		}

		/// <summary>There is no form designer here.</summary>
		public static IDesignerNotify GetRootDesigner(global::System.MarshalByRefObject Self)
		{
			return null;
		}
	}
}

namespace Borland.Delphi
{
	/// <summary>TObject's routines for any object; class routines work on the metaclass's type.</summary>
	public static class TObjectHelper
	{
		const global::System.Reflection.BindingFlags AnyMember = global::System.Reflection.BindingFlags.Public
			| global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
			| global::System.Reflection.BindingFlags.Static;

		static DelphiObjectMetaclassBase MetaclassOf(global::System.Type T)
		{
			DelphiObjectMetaclassBase Result = new DelphiObjectMetaclassBase();
			Result.FInstanceTypeHandle = T.TypeHandle;
			return Result;
		}

		public static void Free(object Self)
		{
			if (Self is global::System.IDisposable)
				((global::System.IDisposable) Self).Dispose();
		}

		public static DelphiObjectMetaclassBase ClassType(object Self)
		{
			return MetaclassOf(Self.GetType());
		}

		public static string ClassName(DelphiObjectMetaclassBase Self)
		{
			return Self.InstanceType.Name;
		}

		public static bool ClassNameIs(DelphiObjectMetaclassBase Self, string Name)
		{
			return string.Compare(ClassName(Self), Name, global::System.StringComparison.OrdinalIgnoreCase) == 0;
		}

		public static DelphiObjectMetaclassBase ClassParent(DelphiObjectMetaclassBase Self)
		{
			global::System.Type Parent = Self.InstanceType.BaseType;
			return Parent == null ? null : MetaclassOf(Parent);
		}

		public static global::System.Type ClassInfo(DelphiObjectMetaclassBase Self)
		{
			return Self.InstanceType;
		}

		public static bool InheritsFrom(DelphiObjectMetaclassBase Self, DelphiObjectMetaclassBase AClass)
		{
			return AClass != null && AClass.InstanceType.IsAssignableFrom(Self.InstanceType);
		}

		/// <summary>The first method of the class (or its ancestors) with the name, or null.</summary>
		public static global::System.Reflection.MemberInfo MethodAddress(DelphiObjectMetaclassBase Self, string AName)
		{
			foreach (global::System.Reflection.MemberInfo M in Self.InstanceType.GetMember(AName ?? "", global::System.Reflection.MemberTypes.Method, AnyMember))
				return M;
			return null;
		}

		public static string MethodName(DelphiObjectMetaclassBase Self, global::System.Reflection.MemberInfo ACode)
		{
			return ACode == null ? "" : ACode.Name;
		}

		/// <summary>The field of the object's class with the name, or null.</summary>
		public static object FieldAddress(object Self, string AName)
		{
			return Self.GetType().GetField(AName ?? "", AnyMember);
		}

		/// <summary>A plain object has no message handlers; TObject.DefaultHandler does nothing.</summary>
		public static void Dispatch(object Self, ref object Message)
		{
		}
	}
}
