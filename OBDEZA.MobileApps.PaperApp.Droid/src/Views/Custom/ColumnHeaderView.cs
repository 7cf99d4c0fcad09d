/*
 * Builds a horizontally scrolling strip of section tabs and highlights the selected one.
 * SetSections creates one text view per section, in the same order as the stored section list, so
 * a child index and a list index name the same section. SetSelectedSection relies on that order to
 * restyle the tabs and scroll the active one toward the centre. Tab clicks are mapped back to
 * section view models and raised through SectionSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Autofac;
using OBDEZA.MobileApps.Components.Android.Extensions;
using OBDEZA.MobileApps.Components.Android.Helpers;
using OBDEZA.MobileApps.PaperApp.Configs;
using OBDEZA.MobileApps.PaperApp.Screens.ViewModels;
using OBDEZA.MobileApps.Utilities.Helpers;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Custom
{
    public class ColumnHeaderView : FrameLayout
    {
        public event EventHandler<SectionViewModel> SectionSelected;
        
        private HorizontalScrollView _scrollView;
        private LinearLayout _layout;
        private List<SectionViewModel> _sections;
        private readonly IDispatchOnUIThread _dispatcher;

        /// <summary>
        /// SetSelectedSection compares against this value; it starts empty.
        /// </summary>
        private string _activeSection = "";

        public ColumnHeaderView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            View view = Inflate(context, Resource.Layout.ColumnHeaderView, this);
            _layout = view.FindViewById<LinearLayout>(Resource.Id.ll_columnheader_content);
            _scrollView = view.FindViewById<HorizontalScrollView>(Resource.Id.hscroll_columnheader);

            _sections = new List<SectionViewModel>();
            
            _dispatcher = Bootstrap.App.Container.Resolve<IDispatchOnUIThread>();
        }

        public void SetSelectedSection(string name, bool animated = true)
        {
            // Runs through the dispatcher resolved in the constructor, since it changes child
            // views and the scroll position.
            _dispatcher.BeginInvoke(() =>
            {
                // Nothing happens when there are no sections or the name is empty.
                if (_sections.Count > 0 && !string.IsNullOrEmpty(name) && _activeSection != name)
                {
                   //Reset active
                   foreach (SectionViewModel sec in _sections.Where(x => x.Name != name))
                   {
                       int index = _sections.IndexOf(sec);

                       TextView tv = (TextView)_layout.GetChildAt(index);
                       tv.SetTextColor(sec.TextColor.ToPlatformColor());
                       tv.SetTypeface(null, TypefaceStyle.Normal);
                       tv.Background = null;
                   }

                   //Set new active
                   int activeIndex = _sections.FindIndex(x => x.Name == name);

                   if (activeIndex >= 0)
                   {
                       View selectedView = _layout.GetChildAt(activeIndex);

                       if (selectedView is TextView active)
                       {
                           SectionViewModel section = _sections[activeIndex];

                           // When the section's background equals the configured selected-bar
                           // color, the base selected text color is used instead of the usual one.
                           OBDEZA.MobileApps.Utilities.Models.Color textColor = section.BgColor == ColorConfiguration.SectionBarSelected
                               ? ColorConfiguration.BaseSectionBarSelectedTextColor
                               : ColorConfiguration.SectionBarSelectedTextColor;

                           active.SetTextColor(textColor.ToPlatformColor());

                           active.Background = new ColorDrawable(section.BgColor.ToPlatformColor());
                           active.SetTypeface(null, TypefaceStyle.Bold);

                           // Centres the tab. With Left 300, strip width 400 and tab width 100,
                           // the target is 300 - (200 - 50) = 150. Negative targets and the first
                           // tab scroll to 0.
                           int toScrollx = active.Left - (_scrollView.Width / 2 - active.Width / 2);

                           if (toScrollx < 0 || activeIndex == 0)
                           {
                               toScrollx = 0;
                           }

                           if (animated)
                           {
                               _scrollView.SmoothScrollTo(toScrollx, 0);
                           }
                           else
                           {
                               _scrollView.ScrollTo(toScrollx, 0);
                           }
                       }
                   }
                }
            });
        }

        public string GetSectionForIndex(int index)
        {
            // The list indexer throws ArgumentOutOfRangeException for an index outside 0..Count-1.
            return _sections[index].Name;
        }

        public List<SectionViewModel> GetSections()
        {
            // Returns the stored list itself, not a copy, so changes made by the caller alter the
            // order SetSelectedSection relies on.
            return _sections;
        }

        public void SetSections(List<SectionViewModel> sections)
        {
            // Existing tabs and sections are cleared first. A null argument leaves an empty strip
            // with no selection.
            _layout.RemoveAllViews();
            _sections.Clear();

            if (sections != null)
            {
                for (var i = 0; i <= sections.Count - 1; i++)
                {
                    var section = new TextView(Context)
                    {
                        Text = sections[i].Name,
                        Gravity = GravityFlags.CenterVertical
                    };

                    section.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.black)));
                    section.SetAllCaps(true);

                    // 25 dp of horizontal padding, converted to pixels for the screen's density.
                    int padding = (int)DpiToPixelConverter.DpiToPixel(25, Context);

                    section.SetPadding(padding, 0, padding, 0);

                    section.Click += (s, e) =>
                    {
                        // The tab is matched back to a section by its text. The first match wins,
                        // and if nothing matches the event is raised with null.
                        string name = ((TextView) s).Text;
                        SectionSelected?.Invoke(this, _sections.FirstOrDefault(x => x.Name == name));
                    };

                    _layout.AddView(section, new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.MatchParent));
                    _sections.Add(sections[i]);
                }
            }

            if (_sections != null && _sections.Count > 0)
            {
                // The first section becomes selected after every rebuild that has sections.
                SetSelectedSection(_sections.First().Name);
            }
        }
    }
}
