/*
 * Holds the settings for one clipped page: its id, URL, title, zoom, reload and scroll timing,
 * script file and function, and window placement and look. The Zoom and WindowSize setters clamp
 * what they are given. CopyValue and CreateCopy copy every public instance property by reflection
 * through the getters and setters, so a copied Zoom or WindowSize passes the same clamping again.
 */
using System;
using System.Reflection;
using System.Drawing;

namespace PriveTor.App.WebPageClipper.Define
{
    public class PageSetting
    {
        public int Id { get; set; }
        public bool AutoStart { get; set; }
        public bool ReloadOnResume { get; set; }

        /// <summary>
        /// The field starts at 0, and only values assigned through the setter are held to the 10 to
        /// 999 range.
        /// </summary>
        private int _zoom = 0;
        public int Zoom 
        { 
            get
            {
                return _zoom;
            }
            set
            {
                // For example, 5 is stored as 10, 1500 as 999, and 150 stays 150.
                if (value < 10)
                {
                    _zoom = 10;
                }
                else if (value > 999)
                {
                    _zoom = 999;
                }
                else
                {
                    _zoom = value;
                }
            }
        }
        
        public int AutoReloadSpanSeconds { get; set; }
        public int ScrollDelayMilliSec { get; set; }

        [Obsolete]
        public string JavaScript { get; set; }

        public string JavaScriptFile { get; set; }
        public string JavaScriptFunction { get; set; }

        public string Url { get; set; }
        public string Title { get; set; }
        public bool WindowTopMost { get; set; }
        public bool ScrollBarEnabled { get; set; }
        public bool VisibleBorderLine { get; set; }

        private Point _windowPosition = new Point();
        public Point WindowPosition 
        {
            get { return _windowPosition; }
            set { _windowPosition = value; }
        }

        private Size _windowSize = new Size();
        public Size WindowSize
        {
            get { return _windowSize; }
            set { _windowSize = value;
            
            // Size is a struct, so the assigned value is copied into the field before its sides
            // are raised. For example, (30, 200) is stored as (50, 200).
            if (_windowSize.Width < 50)
            {
                _windowSize.Width = 50;
            }

            if (_windowSize.Height < 50)
            {
                _windowSize.Height = 50;
            }
                
            }
        }
        public Point ScrollTo { get; set; }


       
        /// <summary>
        /// Reads each property from source and writes it to this object, working over this object's
        /// runtime type, so source must expose the same properties. The property marked Obsolete is
        /// copied too.
        /// </summary>
        public void CopyValue(PageSetting source)
        {
            Type targetType = GetType();
            PropertyInfo[] piInfoAry = targetType.GetProperties(BindingFlags.Instance | BindingFlags.Public);

            // 存在するプロパティ値を全部取得して、このオブジェクトにセットする
            foreach (PropertyInfo pi in piInfoAry)
            {
                object srcValue = pi.GetValue(source, null);
                pi.SetValue(this, srcValue, null);
            }
        }

        public PageSetting CreateCopy() 
        {
            Type targetType = GetType();
            PropertyInfo[] piInfoAry = targetType.GetProperties(BindingFlags.Instance | BindingFlags.Public);

            // Activator needs a public parameterless constructor, and the copy has the same
            // runtime type as this object rather than always the base type.
            PageSetting afterObject = (PageSetting)Activator.CreateInstance(targetType);

            // 存在するプロパティ値を全部取得して、新しく作ったオブジェクトにセット
            foreach (PropertyInfo pi in piInfoAry)
            {
                object srcValue = pi.GetValue(this, null);
                pi.SetValue(afterObject, srcValue, null);
            }

            return afterObject;
        }
    }
}
