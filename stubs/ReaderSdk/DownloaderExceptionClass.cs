// Stands in for the Java class com.lorrevio.httputils.DownloaderException and its ERROR enum (part
// of the reader SDK's HTTP utilities), as registered replacements for the Mono.Android stand-in.
using Java.Interop;

namespace ReaderSdk
{
    [JavaClass("com/lorrevio/httputils/DownloaderException")]
    internal static class DownloaderExceptionClass
    {
        public const string Name = "com/lorrevio/httputils/DownloaderException";

        [JavaMember("<init>.(Lcom/lorrevio/httputils/DownloaderException$ERROR;)V")]
        private static void Init(JavaInstance self, JavaInstance error)
        {
            self["error"] = error;
        }

        [JavaMember("<init>.(Lcom/lorrevio/httputils/DownloaderException$ERROR;Ljava/lang/Exception;I)V")]
        private static void Init(JavaInstance self, JavaInstance error, object innerException, int httpCode)
        {
            self["error"] = error;
            self["innerException"] = innerException;
            self["httpCode"] = httpCode;
        }

        [JavaMember("error.()Lcom/lorrevio/httputils/DownloaderException$ERROR;")]
        private static object Error(JavaInstance self) => self["error"];

        [JavaMember("setError.(Lcom/lorrevio/httputils/DownloaderException$ERROR;)V")]
        private static void SetError(JavaInstance self, JavaInstance error) => self["error"] = error;

        [JavaMember("innerException.()Ljava/lang/Exception;")]
        private static object InnerException(JavaInstance self) => self["innerException"];

        [JavaMember("getHttpCode.()I")]
        private static int GetHttpCode(JavaInstance self) => (int?) self["httpCode"] ?? 0;

        [JavaMember("setHttpCode.(I)V")]
        private static void SetHttpCode(JavaInstance self, int httpCode) => self["httpCode"] = httpCode;

        [JavaMember("toString.()Ljava/lang/String;")]
        private static string ToJavaString(JavaInstance self)
        {
            var text = "com.lorrevio.httputils.DownloaderException: " + ((self["error"] as JavaInstance)?["name"] ?? "null");
            var httpCode = GetHttpCode(self);
            return httpCode > 0 ? text + " (HTTP " + httpCode + ")" : text;
        }
    }

    [JavaClass(ErrorClass.Name)]
    internal static class ErrorClass
    {
        public const string Name = "com/lorrevio/httputils/DownloaderException$ERROR";

        private static readonly string[] Values =
        {
            "BADDOWNLOAD_NOCACHE", "EXCEPTION", "FAILEDDOWNLOAD_GIVINGCACHE", "FILE_NOTFOUND", "FILE_NO_STORAGE", "IOEXCEPTION",
            "MALFORMED_URL", "NO_NETWORK_NOCACHE", "NO_NETWORK_PROGRESS_UNFINISHED", "NO_NETWORK_WITHCACHE", "REQUEST_404",
            "REQUEST_BAD_REQUEST", "REQUEST_CANCELLED", "REQUEST_FORBIDDEN", "REQUEST_INTERNALSERVERERROR", "REQUEST_OTHERHTTPCODE",
            "REQUEST_SERVICE_UNAVAILABLE", "REQUEST_TIMEOUT", "REQUEST_TIMEOUT_SLOW", "REQUEST_TOO_SLOW", "REQUEST_UNAUTHORIZED",
        };

        [JavaMember("<clinit>")]
        private static void ClassInit()
        {
            for (var i = 0; i < Values.Length; i++)
            {
                var constant = new JavaInstance(Name);
                constant["name"] = Values[i];
                constant["ordinal"] = i;
                JavaClasses.SetStaticField(Name, Values[i], constant);
            }
        }

        [JavaMember("valueOf.(Ljava/lang/String;)Lcom/lorrevio/httputils/DownloaderException$ERROR;")]
        private static object ValueOf(string name)
        {
            // An unknown name throws a plain Java.Lang.Exception whose message only begins with
            // the IllegalArgumentException class name. Java's enum valueOf throws a real
            // IllegalArgumentException instead, so code that catches IllegalArgumentException will
            // not catch this one.
            return JavaClasses.GetStaticField(Name, name) ?? throw new Java.Lang.Exception("java.lang.IllegalArgumentException: No enum constant " + name);
        }

        [JavaMember("values.()[Lcom/lorrevio/httputils/DownloaderException$ERROR;")]
        private static object[] AllValues()
        {
            var all = new object[Values.Length];
            for (var i = 0; i < all.Length; i++) all[i] = JavaClasses.GetStaticField(Name, Values[i]);
            return all;
        }

        [JavaMember("toString.()Ljava/lang/String;")]
        private static string ToJavaString(JavaInstance self) => (string) self["name"];
    }
}
