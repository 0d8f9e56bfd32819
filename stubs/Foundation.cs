// Stand-in for Xamarin.Mac's Foundation, which can't be had here: only the members MsgViewer calls.
using System;
using System.Reflection;

namespace Foundation
{
    public class NSObject : IDisposable
    {
        public NSObject()
        {
        }

        /// <summary>
        /// The handle is ignored; instead each [Outlet] property gets a new instance, as if a
        /// storyboard had connected it.
        /// </summary>
        public NSObject(IntPtr handle)
        {
            foreach (PropertyInfo outlet in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (outlet.IsDefined(typeof(OutletAttribute)))
                    outlet.SetValue(this, Activator.CreateInstance(outlet.PropertyType));
        }

        public void Dispose()
        {
        }
    }

    public class NSString : NSObject
    {
        readonly string text;

        public NSString(string text = "")
        {
            this.text = text;
        }

        public static explicit operator NSString(string text) => new NSString(text);

        public override string ToString() => text;
    }

    public class NSUrl : NSObject
    {
        public string Path { get; set; }
    }

    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
        }
    }

    public class OutletAttribute : Attribute
    {
    }

    public class ExportAttribute : Attribute
    {
        public ExportAttribute(string selector) => Selector = selector;

        public string Selector { get; }
    }

    public class ActionAttribute : ExportAttribute
    {
        public ActionAttribute(string selector) : base(selector)
        {
        }
    }
}
