// Stand-in for the Java bridge of the Play Games plug-in. There is no Java VM here: a wrapper keeps
// the class name and the arguments it was created with.
using System;

namespace Google.Developers
{
    public class JavaObjWrapper
    {
        public IntPtr RawObject { get; private set; }
        public string ClassName { get; private set; }
        public object[] Arguments { get; private set; }

        protected JavaObjWrapper() { }
        public JavaObjWrapper(IntPtr rawObject) => RawObject = rawObject;

        public void CreateInstance(string className, params object[] args)
        {
            ClassName = className;
            Arguments = args;
        }
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public interface Result { }

    public class GoogleApiClient : global::Google.Developers.JavaObjWrapper
    {
        public GoogleApiClient(IntPtr rawObject) : base(rawObject) { }
    }
}
