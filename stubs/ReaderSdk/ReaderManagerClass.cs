// Stands in for the Java reader SDK com.lorrevio.readersdk: the static ReaderManager members the app
// reaches through the bound ReaderManager, the EditionStub object and the LorrevioDownloadManager's
// cancelAllDownloads, as registered replacements for the Mono.Android stand-in's JNI dispatch.
// Editions are stored under the app's files folder in readersdk/{editionGuid}/.
using System;
using Java.Interop;

[assembly: JavaReplacements]

namespace ReaderSdk
{
    [JavaClass(Name)]
    internal static class ReaderManagerClass
    {
        public const string Name = "com/lorrevio/readersdk/components/statics/ReaderManager";
        private const string EditionStubSig = "Lcom/lorrevio/readersdk/components/objects/EditionStub;";

        [JavaMember("<clinit>")]
        private static void ClassInit()
        {
            JavaClasses.SetStaticField(Name, "mDownloadManager", new JavaInstance(DownloadManagerClass.Name));
        }

        [JavaMember("init.(Landroid/app/Application;)V")]
        private static void Init(Android.App.Application application)
        {
            JavaClasses.SetStaticField(Name, "mApplication", application);
            EditionStore.Open(application);
        }

        [JavaMember("init.(Landroid/app/Application;Ljava/lang/String;)V")]
        private static void Init(Android.App.Application application, string appId)
        {
            JavaClasses.SetStaticField(Name, "mAppId", appId);
            Init(application);
        }

        [JavaMember("setFailureTimeout.(I)V")]
        private static void SetFailureTimeout(int milliseconds)
        {
            EditionDownloads.FailureTimeout = TimeSpan.FromMilliseconds(milliseconds > 0 ? milliseconds : 30000);
        }

        [JavaMember("downloadEdition.(" + EditionStubSig + "Lcom/lorrevio/readersdk/components/Listeners$EditionDownloadListener;)V")]
        private static void DownloadEdition(JavaInstance edition, object listener)
        {
            EditionDownloads.Start(EditionStubClass.EditionGuid(edition), EditionStubClass.PublicationGuid(edition), listener);
        }

        [JavaMember("getEditionPagesUrl.(" + EditionStubSig + ")Ljava/lang/String;")]
        private static string GetEditionPagesUrl(JavaInstance edition)
        {
            return EditionDownloads.PagesUrl(EditionStubClass.EditionGuid(edition), EditionStubClass.PublicationGuid(edition));
        }

        [JavaMember("cancelEditionDownload.(Ljava/lang/String;Ljava/lang/String;)V")]
        private static void CancelEditionDownload(string editionGuid, string publicationGuid)
        {
            EditionDownloads.Cancel(editionGuid);
        }

        [JavaMember("isDownloadingEdition.(Ljava/lang/String;Ljava/lang/String;)Z")]
        private static bool IsDownloadingEdition(string editionGuid, string publicationGuid)
        {
            return EditionDownloads.IsDownloading(editionGuid);
        }

        [JavaMember("isDownloadedEdition.(Ljava/lang/String;)Z")]
        private static bool IsDownloadedEdition(string editionGuid)
        {
            return EditionStore.Find(editionGuid) != null;
        }

        [JavaMember("findEdition.(Ljava/lang/String;)" + EditionStubSig)]
        private static JavaInstance FindEdition(string editionGuid)
        {
            return EditionStore.Find(editionGuid);
        }

        [JavaMember("calculateSizeForEdition.(" + EditionStubSig + ")J")]
        private static long CalculateSizeForEdition(JavaInstance edition)
        {
            return EditionStore.Size(EditionStubClass.EditionGuid(edition));
        }

        [JavaMember("calculateSizeForDownloads.()J")]
        private static long CalculateSizeForDownloads()
        {
            return EditionStore.TotalSize();
        }

        [JavaMember("deleteEdition.(" + EditionStubSig + ")V")]
        private static void DeleteEdition(JavaInstance edition)
        {
            var editionGuid = EditionStubClass.EditionGuid(edition);
            EditionDownloads.Cancel(editionGuid);
            EditionStore.Delete(editionGuid);
        }

        [JavaMember("deleteAllEditions.()V")]
        private static void DeleteAllEditions()
        {
            EditionDownloads.CancelAll();
            EditionStore.DeleteAll();
        }
    }

    [JavaClass(Name)]
    internal static class EditionStubClass
    {
        public const string Name = "com/lorrevio/readersdk/components/objects/EditionStub";

        [JavaMember("<init>.(Ljava/lang/String;Ljava/lang/String;)V")]
        private static void Init(JavaInstance self, string editionGuid, string publicationGuid)
        {
            self["mEditionGuid"] = editionGuid;
            self["mPublicationGuid"] = publicationGuid;
            self["mNumberOfPages"] = 0;
        }

        public static JavaInstance Create(string editionGuid, string publicationGuid, int numberOfPages)
        {
            var stub = new JavaInstance(Name);
            Init(stub, editionGuid, publicationGuid);
            stub["mNumberOfPages"] = numberOfPages;
            return stub;
        }

        public static string EditionGuid(JavaInstance edition) =>
            (string) (edition ?? throw new Java.Lang.Exception("java.lang.NullPointerException: edition"))["mEditionGuid"]
            ?? throw new Java.Lang.Exception("java.lang.IllegalArgumentException: edition without guid");

        public static string PublicationGuid(JavaInstance edition) => (string) edition?["mPublicationGuid"];
    }

    [JavaClass(Name)]
    internal static class DownloadManagerClass
    {
        public const string Name = "com/lorrevio/readersdk/components/downloads/manager/LorrevioDownloadManager";

        [JavaMember("cancelAllDownloads.()V")]
        private static void CancelAllDownloads(JavaInstance self)
        {
            EditionDownloads.CancelAll();
        }
    }
}
