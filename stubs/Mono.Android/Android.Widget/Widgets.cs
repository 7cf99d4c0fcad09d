// Stand-in for Android's android.widget controls (TextView, EditText, Button, CompoundButton,
// CheckBox, Switch, ImageView, ImageButton, ProgressBar, Toast) as Xamarin binds them: they keep
// text, colours, checked state, image source and progress; the device types, taps and reads them.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using AndroidStandIn;

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = string.Empty;

        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            var a = attrs as XmlAttributeSet;
            if (a == null) return;
            var text = a.Get("text");
            if (text != null) _text = AppResources.ResolveString(text);
            var hint = a.Get("hint");
            if (hint != null) Hint = AppResources.ResolveString(hint);
            Gravity = GravityParser.Parse(a.Get("gravity"));
            if (a.Get("textAllCaps") == "true") AllCaps = true;
            var size = a.Get("textSize");
            if (size != null) TextSize = AppResources.DimensionPixels(size);
            var color = a.Get("textColor");
            // Theme references starting with "?" are skipped, and a colour that fails to parse is
            // dropped, so the text stays black; Android resolves theme attributes against the
            // context's theme.
            if (color != null && !color.StartsWith("?", StringComparison.Ordinal))
            {
                try { CurrentTextColor = AppResources.ParseColor(color); } catch (Exception) { }
            }
            if (int.TryParse(a.Get("maxLines"), out var ml)) MaxLines = ml;
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public virtual string Text
        {
            get => _text;
            set
            {
                var old = _text ?? string.Empty;
                var now = value ?? string.Empty;
                // If the text is unchanged and no TextChanged handler is attached, this returns
                // before BeforeTextChanged and AfterTextChanged fire too; Android's setText
                // notifies its text watchers whether or not the text changed.
                if (old == now && TextChanged == null) { _text = now; return; }
                BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(old, 0, old.Length, now.Length));
                _text = now;
                TextChanged?.Invoke(this, new TextChangedEventArgs(now, 0, old.Length, now.Length));
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(now));
                RequestLayout();
            }
        }

        /// <summary>
        /// This is typed as string here, while Xamarin's binding exposes ICharSequence, so spans
        /// and styling are not kept.
        /// </summary>
        public string TextFormatted
        {
            get => Text;
            set => Text = value;
        }

        /// <summary>
        /// The buffer type is ignored, and the text is stored as a plain string either way.
        /// </summary>
        public void SetText(string text, BufferType type) => Text = text;

        public void SetText(int resid) => Text = Resources.GetString(resid);

        public void Append(string text) => Text = Text + text;

        public string Hint { get; set; }
        public GravityFlags Gravity { get; set; }
        public bool AllCaps { get; private set; }
        public int CurrentTextColor { get; private set; } = unchecked((int)0xFF000000);
        public float TextSize { get; set; } = 14 * Device.Density;
        public Typeface Typeface { get; private set; }
        public TypefaceStyle TypefaceStyle { get; private set; }
        public int MaxLines { get; set; } = int.MaxValue;
        /// <summary>
        /// This counts newline-separated lines only, ignoring wrapping and MaxLines; Android counts
        /// the lines of the current layout, wrapped ones included, and gives 0 before layout.
        /// </summary>
        public int LineCount => string.IsNullOrEmpty(_text) ? 0 : _text.Split('\n').Length;
        public TextUtils.TruncateAt Ellipsize { get; set; }
        public InputTypes InputType { get; set; }
        public ImeAction ImeOptions { get; set; }

        public void SetTextColor(Color color) => CurrentTextColor = color.ToArgb();

        public void SetTextColor(int color) => CurrentTextColor = color;

        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics);

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = tf;
            TypefaceStyle = style;
        }

        public void SetTypeface(Typeface tf) => Typeface = tf;

        public void SetAllCaps(bool allCaps) => AllCaps = allCaps;

        public void SetMaxLines(int maxLines) => MaxLines = maxLines;

        /// <summary>
        /// Only the maximum is set; Android's setLines fixes the height by setting both the minimum
        /// and the maximum line count.
        /// </summary>
        public void SetLines(int lines) => MaxLines = lines;

        public void SetSingleLine(bool singleLine) => MaxLines = singleLine ? 1 : int.MaxValue;

        public void SetGravity(GravityFlags gravity) => Gravity = gravity;

        /// <summary>What the screen shows: the text, upper-cased when AllCaps.</summary>
        internal string DisplayText => AllCaps ? (_text ?? string.Empty).ToUpperInvariant() : _text;

        /// <summary>The keyboard's action key (the device's "type ID TEXT\n").</summary>
        public bool OnEditorAction(ImeAction action)
        {
            var handler = EditorAction;
            if (handler == null) return false;
            var args = new EditorActionEventArgs(false, action, null);
            handler(this, args);
            return args.Handled;
        }

        /// <summary>Rough text extent: 0.5em per character, 1.2em per line, wrapped at maxWidth.</summary>
        internal override void MeasureContent(int maxWidth, out int width, out int height)
        {
            var charW = Math.Max(1f, TextSize * 0.5f);
            var lineH = (int)Math.Ceiling(TextSize * 1.2f);
            var inner = Math.Max(1, maxWidth - PaddingLeft - PaddingRight);
            var lines = 0;
            var widest = 0f;
            foreach (var line in (_text ?? string.Empty).Split('\n'))
            {
                var w = line.Length * charW;
                var wrapped = Math.Max(1, (int)Math.Ceiling(w / inner));
                lines += wrapped;
                widest = Math.Max(widest, Math.Min(w, inner));
            }
            lines = Math.Min(lines, MaxLines);
            width = (int)Math.Ceiling(widest) + PaddingLeft + PaddingRight;
            height = lines * lineH + PaddingTop + PaddingBottom;
        }

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e)
            {
                Handled = handled;
                ActionId = actionId;
                Event = e;
            }

            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }

        /// <summary>
        /// There is no bounds check, so an index beyond the text is stored as given, where Android
        /// throws IndexOutOfBoundsException.
        /// </summary>
        public void SetSelection(int index) { SelectionStart = SelectionEnd = index; }

        public void SelectAll() { SelectionStart = 0; SelectionEnd = Text.Length; }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = (attrs as XmlAttributeSet)?.Get("clickable") != "false";
        }

        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class CompoundButton : Button
    {
        private bool _checked;
        private bool _broadcasting;

        protected CompoundButton(Context context) : base(context) { }

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _checked = (attrs as XmlAttributeSet)?.Get("checked") == "true";
        }

        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                if (_broadcasting) return;
                _broadcasting = true;
                try { CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); }
                finally { _broadcasting = false; }
            }
        }

        public virtual void Toggle() => Checked = !Checked;

        /// <summary>A tap toggles, then runs the click handlers (as Android's performClick).</summary>
        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            // This always reports the click as handled; Android returns what View.performClick
            // returned, which is false when no click listener ran.
            return true;
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected CheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }

        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected Switch(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }

        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override void Toggle()
        {
            if (!Checked) Checked = true;
        }
    }

    public class ImageView : View
    {
        private Drawable _drawable;

        public ImageView(Context context) : base(context) { }

        public ImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            var src = (attrs as XmlAttributeSet)?.Get("src") ?? (attrs as XmlAttributeSet)?.Get("srcCompat");
            if (src != null)
            {
                try
                {
                    _drawable = src.StartsWith("#", StringComparison.Ordinal) || src.StartsWith("@color/", StringComparison.Ordinal)
                        ? new ColorDrawable(new Color(AppResources.ParseColor(src)))
                        : Drawable.FromResource(AppResources.ResolveReference(src));
                }
                catch (Exception) { }
            }
        }

        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Drawable => _drawable;

        public virtual void SetImageResource(int resId) => _drawable = resId == 0 ? null : Drawable.FromResource(resId);

        public virtual void SetImageBitmap(Bitmap bm) => _drawable = bm == null ? null : new BitmapDrawable(Resources, bm);

        public virtual void SetImageDrawable(Drawable drawable) => _drawable = drawable;

        /// <summary>
        /// Only the URI's path is decoded as a local file; Android also resolves content and
        /// resource URIs through the content resolver.
        /// </summary>
        public virtual void SetImageURI(Android.Net.Uri uri)
            => _drawable = uri == null ? null : new BitmapDrawable(Resources, BitmapFactory.DecodeFile(uri.Path));

        public void SetScaleType(ScaleType scaleType) => CurrentScaleType = scaleType;

        public ScaleType CurrentScaleType { get; private set; } = ScaleType.FitCenter;

        public bool AdjustViewBounds { get; set; }

        /// <summary>
        /// Both colour filter calls do nothing here, so no tint is recorded; Android applies the
        /// filter to the drawn image.
        /// </summary>
        public void SetColorFilter(Color color) { }

        public void ClearColorFilter() { }

        /// <summary>What the screen shows as the image: resource name, bitmap file, or colour.</summary>
        internal string ImageSource => _drawable?.Describe();

        internal override void MeasureContent(int maxWidth, out int width, out int height)
        {
            width = (_drawable?.IntrinsicWidth ?? 0) + PaddingLeft + PaddingRight;
            height = (_drawable?.IntrinsicHeight ?? 0) + PaddingTop + PaddingBottom;
            if (width > maxWidth && width > 0)
            {
                height = (int)(height * (float)maxWidth / width);
                width = maxWidth;
            }
        }

        /// <summary>Xamarin binds the Java enum ImageView.ScaleType as a class with static members.</summary>
        public sealed class ScaleType : Java.Lang.Object
        {
            private ScaleType(string name) { Name = name; }
            public string Name { get; }
            public override string ToString() => Name;
            public static ScaleType Matrix { get; } = new ScaleType("MATRIX");
            public static ScaleType FitXy { get; } = new ScaleType("FIT_XY");
            public static ScaleType FitStart { get; } = new ScaleType("FIT_START");
            public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER");
            public static ScaleType FitEnd { get; } = new ScaleType("FIT_END");
            public static ScaleType Center { get; } = new ScaleType("CENTER");
            public static ScaleType CenterCrop { get; } = new ScaleType("CENTER_CROP");
            public static ScaleType CenterInside { get; } = new ScaleType("CENTER_INSIDE");
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }

        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ProgressBar : View
    {
        private int _progress;
        private int _max = 100;

        public ProgressBar(Context context) : base(context) { }

        public ProgressBar(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            var a = attrs as XmlAttributeSet;
            if (int.TryParse(a?.Get("max"), out var max)) _max = max;
            if (int.TryParse(a?.Get("progress"), out var p)) _progress = p;
            var style = a?.Get("style") ?? string.Empty;
            Indeterminate = a?.Get("indeterminate") == "true" || (a?.Get("indeterminate") == null && !style.Contains("Horizontal"));
        }

        protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool Indeterminate { get; set; }

        public int Max
        {
            get => _max;
            set
            {
                _max = Math.Max(0, value);
                if (_progress > _max) _progress = _max;
            }
        }

        public int Progress
        {
            get => _progress;
            set => _progress = Math.Max(0, Math.Min(_max, value));
        }

        /// <summary>
        /// The animate flag is ignored, and the progress is set at once.
        /// </summary>
        public void SetProgress(int progress, bool animate) => Progress = progress;

        public void IncrementProgressBy(int diff) => Progress += diff;

        internal override void MeasureContent(int maxWidth, out int width, out int height)
        {
            width = (int)(48 * Device.Density) + PaddingLeft + PaddingRight;
            height = (int)((Indeterminate ? 48 : 4) * Device.Density) + PaddingTop + PaddingBottom;
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    /// <summary>A toast is shown by reporting it to the device, which prints it with the next screen.</summary>
    public class Toast : Java.Lang.Object
    {
        private string _text;

        private Toast(string text, ToastLength duration)
        {
            _text = text;
            Duration = duration;
        }

        public ToastLength Duration { get; set; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text, duration);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.Resources.GetString(resId), duration);

        public void SetText(string s) => _text = s;

        /// <summary>
        /// Gravity and offsets are dropped and Cancel does nothing, unlike Android, which places
        /// the toast on screen and can hide it early.
        /// </summary>
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }

        public void Show() => Device.Report("toast: " + _text);

        public void Cancel() { }
    }
}

namespace Android.Views
{
    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }

    /// <summary>
    /// Only four of Android's key codes are defined, with Android's values.
    /// </summary>
    public enum Keycode { Back = 4, Enter = 66, Menu = 82, Search = 84 }
}
