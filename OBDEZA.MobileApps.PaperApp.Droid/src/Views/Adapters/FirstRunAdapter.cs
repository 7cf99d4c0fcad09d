/*
 * Supplies the five pages of a first-run introduction pager. Positions 0–3 inflate a shared slide
 * layout filled with a title, a text and an image, and position 4 inflates a final slide whose
 * button raises OnCloseClicked. InstantiateItem builds each page through Setup, which fills the
 * content and then sizes views from IDeviceInformation. The vertical margins are computed in a
 * callback posted to the page view, so they use heights measured after the first layout pass. The
 * inflated view itself is the pager's key for a page, which is why IsViewFromObject compares by
 * reference and DestroyItem removes that same view.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Autofac;
using OBDEZA.MobileApps.PaperApp.Droid.Bootstrap;
using OBDEZA.MobileApps.PaperApp.Resources;
using OBDEZA.MobileApps.Utilities;
using Android.Support.V4.View;

namespace OBDEZA.MobileApps.PaperApp.Droid.Views.Adapters
{
    public class FirstRunAdapter : PagerAdapter
    {
        private Context _ctx;
        /// <summary>
        /// Resolved once in the constructor. Its orientation flags, tablet flag and screen sizes
        /// are read each time a page is instantiated and drive all sizing below.
        /// </summary>
        private readonly IDeviceInformation _deviceInformation;

        public FirstRunAdapter(Context ctx)
        {
            this._ctx = ctx;
            _deviceInformation = App.Container.Resolve<IDeviceInformation>();
        }

        /// <summary>
        /// Raised when the final slide's button is clicked. The handler detaches itself after the
        /// first click, so one inflated final page raises this at most once.
        /// </summary>
        public event EventHandler OnCloseClicked;

        /// <summary>
        /// Any position above 3 gets the final-slide layout, so raising this count adds more final
        /// slides rather than more content slides.
        /// </summary>
        public override int Count => 5;

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // This choice and the branch in Setup both test position <= 3 and must stay in step,
            // because Setup looks up ids from the layout picked here.
            var v = position <= 3 ? Resource.Layout.layout_introduction_slide : Resource.Layout.layout_introduction_finalslide;
            // attachToRoot is false because the view is added explicitly below. The container is
            // still passed so that layout params of the parent's type are generated.
            var layout = LayoutInflater.From(_ctx).Inflate(v, container, false);

            Setup(layout, position);
           
            // The pager expects InstantiateItem to add the view itself. The returned view is the
            // object later handed to IsViewFromObject and DestroyItem.
            container.AddView(layout);
            return layout;
        }

        private void Setup(View layout, int position)
        {
            if(position <= 3)
            {
                // Stays 0 only for a position outside 0–3, which the enclosing check rules out.
                var d = 0;
                var imageview = layout.FindViewById<ImageView>(Resource.Id.IntroImage);
                var title = layout.FindViewById<TextView>(Resource.Id.introTitle);
                var text = layout.FindViewById<TextView>(Resource.Id.introText);
                switch (position)
                {
                    case 0:
                        title.Text = DisplayValues.FirstRun_FirstScreenTitle;
                        text.Text = DisplayValues.FirstRun_FirstScreenText;
                        d = Resource.Drawable.First_magazine;
                        break;
                    case 1:
                        title.Text = DisplayValues.FirstRun_SecondScreenTitle;
                        text.Text = DisplayValues.FirstRun_SecondScreenText;
                        d = Resource.Drawable.Second_newspaper;
                        break;
                    case 2:
                        title.Text = DisplayValues.FirstRun_ThirdScreenTitle;
                        text.Text = DisplayValues.FirstRun_ThirdScreenText;
                        d = Resource.Drawable.Third_swipe;
                        break;
                    case 3:
                        title.Text = DisplayValues.FirstRun_FourthScreenTitle;
                        text.Text = DisplayValues.FirstRun_FourthScreenText;
                        d = Resource.Drawable.Fourth_download;
                        break;
                }

                imageview.SetImageResource(d);
                // Sizing runs after the image is set. Its posted margin pass therefore sees the
                // final image size.
                SetupSizesDefaultScreens(layout, imageview);
            }
            else
            {
                var text = layout.FindViewById<TextView>(Resource.Id.introFinalText);
                text.Text = DisplayValues.FirstRun_FifthScreenText;

                var button = layout.FindViewById<Button>(Resource.Id.startButton);
                button.Text = DisplayValues.Next;

                // Declared before it is assigned so the lambda can refer to itself and unsubscribe
                // after the first click.
                EventHandler closeHandler = null;
                closeHandler = (sender, e) =>
                {
                    OnCloseClicked?.Invoke(this, EventArgs.Empty);
                    button.Click -= closeHandler;
                };
                button.Click += closeHandler;

                SetupSizesLastScreen(layout, text);
            }
        }

        private void SetupSizesLastScreen(View layout, TextView text)
        {
            var buttonContainer = layout.FindViewById<LinearLayout>(Resource.Id.ButtonContainer);
            // On tablets or in landscape, the text and the button container are narrowed to two
            // thirds of the screen width. For example, a 1200 px wide screen gives (int)(1200 *
            // 0.66) = 792 px.
            if((_deviceInformation.IsTablet || _deviceInformation.IsInLandscape) )
            {
                var width = (int)(_deviceInformation.ScreenWidth * 0.66);
                buttonContainer.LayoutParameters.Width = width;
                text.LayoutParameters.Width = width;
            }
            // Posted so it runs after the page has been laid out. Only then do the Height values
            // read in LastScreenPost hold measured sizes.
            layout.Post(() =>
            {
                LastScreenPost(layout, text, buttonContainer);
            });
        }

        private void LastScreenPost(View layout, TextView text, LinearLayout buttonContainer)
        {
            // Layout height after size is adjusted, magic numbers is gut feeling so it looks as shown in design
            int calculatedHeight = 0;
            // Portrait splits the page's leftover height into thirds. Landscape uses the screen
            // height instead and takes off 20. For example, in portrait a 1000 px layout with 300
            // px text and 100 px buttons gives (1000 - 400) / 3 = 200. In landscape, an 800 px
            // screen with the same views gives (800 - 400) / 3 - 20 = 113.
            if (_deviceInformation.IsInPortrait)
                calculatedHeight = (layout.Height - (text.Height + buttonContainer.Height))/3;
            else
                calculatedHeight = (_deviceInformation.ScreenHeight - (text.Height + buttonContainer.Height))/3 - 20;

            // Applies to both branches, so the examples end at 180 for portrait and 93 for
            // landscape.
            calculatedHeight = calculatedHeight - 20;

            // The cast assumes the text's parent is a LinearLayout. Assigning LayoutParameters
            // back makes the view request a new layout with the changed margin.
            var textParams = (LinearLayout.LayoutParams)text.LayoutParameters;
            textParams.TopMargin = calculatedHeight;
            text.LayoutParameters = textParams;

            // The button container gets the same value above and below it as the text gets above
            // it, so the spare height is spread evenly.
            var buttonParam = (LinearLayout.LayoutParams)buttonContainer.LayoutParameters;
            buttonParam.TopMargin = calculatedHeight;
            buttonParam.BottomMargin = calculatedHeight;

            buttonContainer.LayoutParameters = buttonParam;
        }

        private void SetupSizesDefaultScreens(View layout, ImageView image)
        {
            // Images are square at 90% of the screen width in portrait or of the screen height in
            // landscape.
            var sizeMultiplyer = 0.9; // 90%
            var textContainer = layout.FindViewById<LinearLayout>(Resource.Id.TextContaner);
            // Only portrait tablets narrow the text container, to 90% of the screen width. Other
            // cases keep the layout's own width.
            if(_deviceInformation.IsInPortrait && _deviceInformation.IsTablet)
            {
                textContainer.LayoutParameters.Width = (int)(_deviceInformation.ScreenWidth * sizeMultiplyer);
            }
            
            // For example, a 1080 px wide portrait screen gives an image of (int)(1080 * 0.9) =
            // 972 px on each side.
            var imageSize = (int)(_deviceInformation.IsInPortrait ? _deviceInformation.ScreenWidth * sizeMultiplyer : _deviceInformation.ScreenHeight * sizeMultiplyer);

            var param = image.LayoutParameters;
            param.Width = imageSize;
            param.Height = imageSize;
            image.LayoutParameters = param;

            // Posted for the same reason as on the last screen: DefaultScreenPost needs measured
            // heights.
            layout.Post(() => {
                DefaultScreenPost(layout, image, textContainer);
            });
        }

        private void DefaultScreenPost(View layout, ImageView image, LinearLayout textContainer)
        {
            // Layout height after size is adjusted, magic numbers is gut feeling so it looks as shown in design
            var calculatedHeight = 0;
            // Portrait takes a third of the space left after the image and the text. For example,
            // layout 1800, image 972 and text 400 give (1800 - 1372) / 3 = 142. Landscape takes
            // half of the screen height minus the image, e.g. (1080 - 972) / 2 = 54.
            if(_deviceInformation.IsInPortrait)
                calculatedHeight = (layout.Height - (image.Height + textContainer.Height)) / 3;
            else
                calculatedHeight = (_deviceInformation.ScreenHeight - image.Height) / 2;

            // Applied to both branches, so the examples become 122 and 34.
            calculatedHeight = calculatedHeight - 20;

            var imgparam = (LinearLayout.LayoutParams)image.LayoutParameters;
            imgparam.TopMargin = calculatedHeight;

            // Only landscape gets a margin below the image. In portrait, the text container's top
            // margin alone separates the two.
            if (_deviceInformation.IsInLandscape)
            {
                imgparam.BottomMargin = calculatedHeight;
            }

            image.LayoutParameters = imgparam;

            var textparam = (LinearLayout.LayoutParams)textContainer.LayoutParameters;
            textparam.TopMargin = calculatedHeight;
            textparam.BottomMargin = calculatedHeight;

            textContainer.LayoutParameters = textparam;
        }


        /// <summary>
        /// Removes the view that InstantiateItem added, since that view is the object the pager
        /// holds for the page.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.RemoveView((View)@object);
        }

        /// <summary>
        /// Reference equality works because InstantiateItem returns the page view itself as the
        /// key.
        /// </summary>
        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }
    }
}
