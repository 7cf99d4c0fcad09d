/*
 * Login screen model carrying only the data layer dictionary that IDataLayerViewModel requires.
 */
using System.Collections.Generic;
using OBDEZA.MobileApps.Components.Tracking.UI;

namespace OBDEZA.MobileApps.PaperApp.Screens.ViewModels
{
    public class LoginViewModel : BaseViewModel, IDataLayerViewModel
    {
        public IDictionary<string, string> DataLayer { get; set; }
    }
}
