// Stand-in for the DevExpress WinForms controls (DevExpress.Data.Filtering), built on System.Windows.Forms.
// The criteria the program builds (column contains text, OR/AND groups). A grid applies them as a real
// row filter by turning them into a System.Data.DataView RowFilter expression; ToString gives the
// criteria text, e.g. "Contains([ClientName], 'ab') Or Contains([ID], 'ab')".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Only Contains and StartsWith exist here, while the DevExpress enum has many more function
    /// types, such as EndsWith and IsNull.
    /// </summary>
    public enum FunctionOperatorType { Contains, StartsWith }

    public enum GroupOperatorType { And, Or }

    /// <summary>
    /// Unlike the DevExpress base class, which also offers Parse and operator overloads for
    /// building criteria, this stub has neither, so conditions have to be built from the operator
    /// classes directly.
    /// </summary>
    public abstract class CriteriaOperator
    {
        /// <summary>The same condition as a DataView.RowFilter expression ("" = every row).</summary>
        internal abstract string ToRowFilter();
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator> { }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }

        public override string ToString() { return "[" + PropertyName + "]"; }
        internal override string ToRowFilter()
        {
            return "[" + (PropertyName ?? "").Replace("\\", "\\\\").Replace("]", "\\]") + "]";
        }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }

        public override string ToString()
        {
            object v = Value;
            if (v == null || v is DBNull) return "?";
            if (v is string || v is char) return "'" + v.ToString().Replace("'", "''") + "'";
            if (v is bool) return (bool)v ? "True" : "False";
            if (v is DateTime) return "#" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        internal override string ToRowFilter()
        {
            object v = Value;
            if (v == null || v is DBNull) return "NULL";
            if (v is bool) return (bool)v ? "true" : "false";
            if (v is DateTime) return "#" + ((DateTime)v).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            if (v is string || v is char || v is Guid) return "'" + v.ToString().Replace("'", "''") + "'";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }

    public class ConstantValue : OperandValue
    {
        public ConstantValue() { }
        public ConstantValue(object value) : base(value) { }
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator() { Operands = new CriteriaOperatorCollection(); }
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands) : this()
        {
            OperatorType = type;
            Operands.AddRange(operands);
        }

        public FunctionOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; private set; }

        public override string ToString()
        {
            return OperatorType + "(" + string.Join(", ", Operands.Select(o => o == null ? "?" : o.ToString())) + ")";
        }

        internal override string ToRowFilter()
        {
            if (Operands.Count != 2)
                throw new InvalidOperationException(OperatorType + " needs two operands, got " + Operands.Count + ".");
            OperandValue pattern = Operands[1] as OperandValue;
            if (Operands[0] == null || pattern == null)
                throw new NotSupportedException(OperatorType + ": the second operand must be a value.");
            string text = Convert.ToString(pattern.Value, CultureInfo.InvariantCulture) ?? "";
            string escaped = EscapeLike(text).Replace("'", "''");
            string like = OperatorType == FunctionOperatorType.StartsWith ? escaped + "%" : "%" + escaped + "%";
            return "CONVERT(" + Operands[0].ToRowFilter() + ", 'System.String') LIKE '" + like + "'";
        }

        private static string EscapeLike(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator() { Operands = new CriteriaOperatorCollection(); }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this()
        {
            OperatorType = type;
            Operands.AddRange(operands);
        }

        public GroupOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; private set; }

        public override string ToString()
        {
            return string.Join(" " + OperatorType + " ", Operands.Where(o => o != null)
                .Select(o => o is GroupOperator ? "(" + o + ")" : o.ToString()));
        }

        internal override string ToRowFilter()
        {
            List<string> parts = Operands.Where(o => o != null).Select(o => o.ToRowFilter()).Where(f => f.Length > 0).ToList();
            if (parts.Count == 0) return "";
            return string.Join(OperatorType == GroupOperatorType.Or ? " OR " : " AND ", parts.Select(p => "(" + p + ")"));
        }
    }
}
