/*
 * Lets derived fragments find a child fragment by id and cast it to a chosen type; a type mismatch
 * throws InvalidCastException.
 */
using Android.Support.V4.App;
using Java.Lang;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Fragments
{
    public class BaseFragment : Fragment
    {
        public TFragment FindChildFragmentById<TFragment>(int id)
        {
            return (TFragment)(object) ChildFragmentManager.FindFragmentById(id);
        }
    }
}
