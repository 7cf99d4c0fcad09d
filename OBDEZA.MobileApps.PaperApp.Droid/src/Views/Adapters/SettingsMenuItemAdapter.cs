/*
 * Binds settings entries to a RecyclerView and turns row taps into SettingClicked callbacks. The
 * adapter keeps the selected position and the type of the selected item. On tablets the selected
 * row is drawn highlighted, and a repeated tap on it is ignored unless the selection is a Login or
 * Profile entry, which can be reopened.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Autofac;
using OBDEZA.MobileApps.Components.Android.Utilities;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Droid.Views.ViewHolders;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels.Enums;
using OBDEZA.MobileApps.PaperApp.Utils;
using OBDEZA.MobileApps.Utilities;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Adapters
{
    public class SettingsMenuItemAdapter : RecyclerView.Adapter
    {
        private readonly IDeviceInformation _deviceInfo;
        /// <summary>
        /// Starts at 0, so on tablets the first row is drawn selected before any tap.
        /// </summary>
        private int _selectedPosition;
        /// <summary>
        /// Holds the enum's default value until the first accepted tap records the tapped item's
        /// type.
        /// </summary>
        private SettingsViewType _currentSelectedType;

        public Action<SettingsViewModel> SettingClicked { get; set; }

        public List<SettingsViewModel> MenuItems { get; set; }

        public SettingsMenuItemAdapter()
        {
            _deviceInfo = App.Container.Resolve<IDeviceInformation>();
            MenuItems = new List<SettingsViewModel>(); 
        }

        public override int ItemCount => MenuItems.Count;
        

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            //This is how you inflate the cells
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_menu_item, parent, false);
            var vh = new MenuItemViewHolder(itemView);
            // The handler is attached once per created holder, so it reads AdapterPosition at tap
            // time instead of using the position the holder was first bound to.
            vh.ItemView.Click += (sender, e) => {

                var selectedTypeIsLogin = _currentSelectedType == SettingsViewType.Login || _currentSelectedType == SettingsViewType.Profile;
                
                // -1 means the holder is not bound to a position. The tablet check drops taps on
                // the row that is already selected.
                if(vh.AdapterPosition ==-1 || (_deviceInfo.IsTablet && !selectedTypeIsLogin && _selectedPosition == vh.AdapterPosition))
                {
                    return;
                }

                var item = MenuItems[vh.AdapterPosition];
                // Both the old and the new row are refreshed so that OnBindViewHolder moves the
                // highlight.
                NotifyItemChanged(_selectedPosition);
                _selectedPosition = vh.AdapterPosition;
                _currentSelectedType = item.ViewType;
                NotifyItemChanged(_selectedPosition);

                SettingClicked?.Invoke(item);
            };
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as MenuItemViewHolder;
            vh.MenuItemTextView.Text = MenuItems[position].Name;
            if (_deviceInfo.IsTablet)
            {
                // Only tablets set the selection state on rows.
                vh.SetSelected(_selectedPosition == position);
            }
        }
    }
}
