// Stand-in of the host SDK's display info types (RalteTec.GeoObjects.Info) and the attribute
// record (RalteTec.GeoObjects.Att): plain holders of what the parts set.
namespace RalteTec.GeoObjects.Info
{
    public enum LinJointType { Link_SHARP }
    public enum LinHeadType { Head_NONE }
    public enum LinAdjustType { Adjust_FLEX }
    public enum LinStyleMakeType { STM_BYSTYLE }
    public enum TextItalicType { Type1 }

    /// <summary>Base of the geometry display infos.</summary>
    public class GeomInfo { }

    public class PntInfo : GeomInfo
    {
        public int LibID, SymID, BackClr;
        public double Height, Width, Angle, BackExp;
        public int[] OutClr = new int[3];
        public float[] OutPenW = new float[3];
        public bool Ovprnt;
        public byte FillFlg;
    }

    public class LinInfo : GeomInfo
    {
        public int LibID, LinStyID;
        public LinJointType JointType;
        public LinHeadType HeadType;
        public LinAdjustType AdjustFlg;
        public LinStyleMakeType MakeMethod;
        public int[] OutClr = new int[3];
        public float[] OutPenW = new float[3];
        public bool Ovprnt;
        public float XScale, YScale;
    }

    public class RegInfo : GeomInfo
    {
        public int LibID, PatID, EndClr, FillClr, FillMode, PatClr;
        public double Angle, PatHeight, PatWidth;
        public bool FullPatFlg, Ovprnt;
        public float OutPenW;
    }

    public class TextAnnInfo : GeomInfo
    {
        public int Chnt, Ifnt, Ifnx, Color, BackClr;
        public float Height, Width;
        public bool Bold, Back, IsFilled, Hollow, IsHzpl, Italic, OutLine, Shadow, StrikeOut, UnderLine;
        public double Angle, FontAngle, BackExp, OffsetX, OffsetY, Space;
        public TextItalicType ItalicType;
    }
}

namespace RalteTec.GeoObjects.Att
{
    /// <summary>An attribute record: field values by field name, kept as text.</summary>
    public class Record : System.IDisposable
    {
        internal readonly System.Collections.Generic.Dictionary<string, string> values =
            new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>The field's text, or null when the record has no such field.</summary>
        public object GetValue(string field)
        {
            string v;
            return values.TryGetValue(field, out v) ? v : null;
        }

        /// <summary>The field's value typed by its text: an int, else a double, else the text.</summary>
        public object get_FldVal(string field)
        {
            string v;
            if (!values.TryGetValue(field, out v)) return null;
            int i;
            double d;
            if (int.TryParse(v, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out i)) return i;
            if (double.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)) return d;
            return v;
        }

        public void SetValue(string field, object value)
        {
            values[field] = value == null ? "" : System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Dispose() { }
    }

    public class Field
    {
        public string FieldName { get; set; }
    }

    /// <summary>A class's fields.</summary>
    public class Fields
    {
        private readonly System.Collections.Generic.List<Field> items = new System.Collections.Generic.List<Field>();
        public int Count { get { return items.Count; } }
        public Field this[int i] { get { return items[i]; } }
        public void Append(Field field) { items.Add(field); }
    }
}
