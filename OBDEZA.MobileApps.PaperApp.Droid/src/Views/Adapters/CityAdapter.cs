using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Adapters
{
    /// <summary>
    /// The cities of the region choice, the selected one in bold.
    /// </summary>
    public class CityAdapter : RecyclerView.Adapter
    {
        private List<CityViewModel> _cities = new List<CityViewModel>();
        private CityViewModel _selectedCity;

        public event EventHandler<CityViewModel> CitySelected;

        public void SetCities(CityListViewModel cityList)
        {
            _cities = cityList?.Cities ?? new List<CityViewModel>();
            _selectedCity = cityList?.SelectedCity;
            NotifyDataSetChanged();
        }

        public override int ItemCount => _cities.Count;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.CityItem, parent, false);
            var holder = new CityViewHolder(view);
            view.Click += (sender, e) =>
            {
                var position = holder.AdapterPosition;
                if (position >= 0 && position < _cities.Count)
                    CitySelected?.Invoke(this, _cities[position]);
            };
            return holder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var city = _cities[position];
            var name = ((CityViewHolder)holder).Name;
            name.Text = city.ToString();
            name.SetTypeface(null, city.ZipCode == _selectedCity?.ZipCode ? TypefaceStyle.Bold : TypefaceStyle.Normal);
        }

        private class CityViewHolder : RecyclerView.ViewHolder
        {
            public CityViewHolder(View itemView) : base(itemView)
            {
                Name = itemView.FindViewById<TextView>(Resource.Id.CityItem_Name);
            }

            public TextView Name { get; }
        }
    }
}
