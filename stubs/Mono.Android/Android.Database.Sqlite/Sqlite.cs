// Stand-in for Android's android.database.sqlite API: only the SQLiteOpenHelper/SQLiteDatabase
// shapes the reader SDK binding derives from or names (the app itself uses sqlite-net).
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Database.Sqlite
{
    public class SQLiteDatabase : Java.Lang.Object
    {
        protected SQLiteDatabase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class SQLiteOpenHelper : Java.Lang.Object
    {
        protected SQLiteOpenHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void OnCreate(SQLiteDatabase db);

        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);
    }
}
