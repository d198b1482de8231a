/*
 * Builds a DataTable from any sequence by reflection, with one column per public property of the
 * element type and one row per element. The element type is either passed in or taken from the
 * first item. Nullable property types become their underlying type so DataColumn can hold them.
 * Null values become an empty string in string columns and DBNull in all other columns.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;

namespace SmartAccess
{
    public static class Converter
    {
        public static DataTable GetDataTableFromIEnumerable(IEnumerable aIEnumerable)
        {
            return GetDataTableFromIEnumerable(aIEnumerable, null);
        }
        public static DataTable GetDataTableFromIEnumerable(IEnumerable aIEnumerable, Type baseType)
        {
            DataTable oDataTable = new DataTable();
            // A null sequence gives an empty table with no columns.
            if (aIEnumerable != null)
            {
                object firstItem = null;
                Type oBaseType;
                if (baseType == null)
                {
                    // Only the first element is read here to learn the type. The rows loop below
                    // enumerates the sequence again, so it must yield the same items a second
                    // time.
                    foreach (object obj in aIEnumerable)
                    {
                        firstItem = obj;
                        break;
                    }
                    // An empty sequence with no baseType returns a table without columns. With a
                    // baseType, columns are built even when there are no rows.
                    if (firstItem == null)
                        return oDataTable;
                    oBaseType = firstItem.GetType();
                }
                else
                {
                    oBaseType = baseType;
                }
                PropertyInfo[] oPropertyInfo = oBaseType.GetProperties();
                DataColumn oDataColumn;
                foreach (PropertyInfo oPropInfo in oPropertyInfo)
                {
                    oDataColumn = new DataColumn() { ColumnName = oPropInfo.Name };
                    // Nullable columns take the underlying type because a DataColumn cannot hold
                    // a Nullable type.
                    if (oPropInfo.PropertyType == typeof(DateTime?))
                    {
                        oDataColumn.DataType = typeof(DateTime);
                    }
                    else if (oPropInfo.PropertyType == typeof(int?))
                    {
                        oDataColumn.DataType = typeof(int);
                    }
                    else
                    {
                        // For example, a long? property gives a long column and a string property
                        // stays string.
                        oDataColumn.DataType = Nullable.GetUnderlyingType(oPropInfo.PropertyType) ?? oPropInfo.PropertyType;
                    }
                    oDataTable.Columns.Add(oDataColumn);
                }
                // Each item is read with the property list of the chosen type, so items must be of
                // that type or derive from it.
                foreach (object item in aIEnumerable)
                {
                    DataRow oDataRow = oDataTable.NewRow();

                    foreach (PropertyInfo oPropInfo in oPropertyInfo)
                    {
                        object oValue = oPropInfo.GetValue(item, null);

                        // A null property value is written as an empty string in a string column and
                        // as DBNull in a typed column such as DateTime or int.
                        if (oValue != null)
                            oDataRow[oPropInfo.Name] = oValue;
                        else
                            oDataRow[oPropInfo.Name] = oDataTable.Columns[oPropInfo.Name].DataType == typeof(string) ? (object)"" : DBNull.Value;
                    }
                    oDataTable.Rows.Add(oDataRow);
                }
            }
            return oDataTable;
        }
        public static DataTable GetDataTableFromDataTable(DataTable aDataTable, Type baseType)
        {
            // Returns the same table instance without copying; baseType is not read.
            return aDataTable;
        }
    }
}
