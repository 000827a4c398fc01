// Stand-in for the Borland VCL for .NET: the Delphi runtime parts that the project uses
// (class references and message methods).
using System;

namespace Borland.Delphi
{
    /// <summary>
    /// A class reference: it knows the class it stands for and its parent's reference, and
    /// creates an instance of that class through its (Component) constructor.
    /// </summary>
    public class TClass
    {
        protected internal RuntimeTypeHandle FInstanceTypeHandle;
        protected internal TClass FClassParent;

        public virtual object __n44d8890f883820620ec58307(global::System.ComponentModel.Component AOwner)
        {
            return Activator.CreateInstance(Type.GetTypeFromHandle(FInstanceTypeHandle), AOwner);
        }
    }

    /// <summary>
    /// The class reference TReference of TInstance, with its one shared instance.
    /// </summary>
    public class TClassOf<TReference, TInstance> : TClass where TReference : new()
    {
        public static TReference __nb235c1e93c71e7796b98d39c = new TReference();

        public TClassOf()
        {
            FInstanceTypeHandle = typeof(TInstance).TypeHandle;
        }
    }

    /// <summary>
    /// Marks the method that handles the window message Msg; TControl.Perform dispatches to it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MessageMethodAttribute : Attribute
    {
        public readonly int Msg;

        public MessageMethodAttribute(int Msg)
        {
            this.Msg = Msg;
        }
    }
}

namespace Borland.Delphi.System
{
    public class Unit
    {
    }
}
