// Part of the VistaDB stand-in (VistaDB is not served): gives computed result columns and scalars
// the types SQL Server gives them (count -> Int32, sum -> Decimal, ...), where SQLite answers with
// Int64, Double or untyped values. The program unboxes and merges these results by type.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace VistaDB.Provider
{
    internal static class ResultTypes
    {
        /// <summary>CLR type of a declared column type, as Mono.Data.Sqlite maps it.</summary>
        public static Type FromDeclared(string pDeclared)
        {
            string lType = (pDeclared ?? "").Trim().ToLowerInvariant();
            int lParen = lType.IndexOf('(');
            if (lParen >= 0) lType = lType.Substring(0, lParen).Trim();
            switch (lType)
            {
                case "int": return typeof(int);
                case "bigint":
                case "integer": return typeof(long);
                case "decimal":
                case "numeric":
                case "money": return typeof(decimal);
                case "datetime":
                case "date": return typeof(DateTime);
                case "nvarchar":
                case "varchar":
                case "nchar":
                case "char":
                case "ntext":
                case "text": return typeof(string);
                case "bit": return typeof(bool);
                case "float":
                case "real": return typeof(double);
                default: return null;
            }
        }

        /// <summary>The value of the first select item, typed as SQL Server types it.</summary>
        public static object Scalar(object pValue, string pSql, Dictionary<string, Type> pColumns)
        {
            List<KeyValuePair<string, List<Token>>> lItems = SelectItems(TSql.Tokenize(pSql), 0);
            if (lItems.Count == 0) return pValue;
            Type lType = ItemType(lItems[0], pColumns);
            object lValue;
            return TryConvert(pValue, lType, out lValue) ? lValue : pValue;
        }

        /// <summary>Retypes the computed columns of a filled table by the select list of pSql.</summary>
        public static void Apply(DataTable pTable, string pSql, Dictionary<string, Type> pColumns)
        {
            bool lChanged = false;
            foreach (KeyValuePair<string, List<Token>> lItem in SelectItems(TSql.Tokenize(pSql), 0))
            {
                DataColumn lColumn = pTable.Columns[lItem.Key];
                Type lType = ItemType(lItem, pColumns);
                if (lColumn == null || lType == null || lColumn.DataType == lType) continue;

                object[] lValues = new object[pTable.Rows.Count];
                bool lOk = true;
                for (int i = 0; i < lValues.Length && lOk; i++)
                    lOk = TryConvert(pTable.Rows[i][lColumn], lType, out lValues[i]);
                if (!lOk) continue;

                // A filled column can't change its type, so a typed column takes its place.
                int lOrdinal = lColumn.Ordinal;
                string lName = lColumn.ColumnName;
                pTable.Columns.Remove(lColumn);
                DataColumn lTyped = pTable.Columns.Add(lName, lType);
                lTyped.SetOrdinal(lOrdinal);
                for (int i = 0; i < lValues.Length; i++) pTable.Rows[i][lTyped] = lValues[i];
                lChanged = true;
            }
            if (lChanged) pTable.AcceptChanges();
        }

        private static bool TryConvert(object pValue, Type pType, out object pResult)
        {
            pResult = pValue;
            if (pType == null || pValue == null || pValue is DBNull || pValue.GetType() == pType) return true;
            try
            {
                if (pType == typeof(DateTime) && pValue is string)
                    pResult = DateTime.Parse((string)pValue, CultureInfo.InvariantCulture);
                else
                    pResult = Convert.ChangeType(pValue, pType, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The items of the select list that starts at or after pStart, each keyed by the name
        /// its result column gets (the alias, the column name, or the expression text).
        /// </summary>
        private static List<KeyValuePair<string, List<Token>>> SelectItems(List<Token> pTokens, int pStart)
        {
            List<KeyValuePair<string, List<Token>>> lItems = new List<KeyValuePair<string, List<Token>>>();
            int i = pStart;
            while (i < pTokens.Count && !pTokens[i].Is("select")) i++;
            if (i >= pTokens.Count) return lItems;
            i = TSql.NextIndex(pTokens, i);
            if (i >= 0 && (pTokens[i].Is("distinct") || pTokens[i].Is("all"))) i = TSql.NextIndex(pTokens, i);
            if (i < 0) return lItems;

            List<Token> lItem = new List<Token>();
            int lDepth = 0;
            for (; i <= pTokens.Count; i++)
            {
                Token lToken = i < pTokens.Count ? pTokens[i] : null;
                bool lEnd = lToken == null || (lDepth == 0 && (lToken.Is("from") || lToken.Text == ")"));
                if (lEnd || (lDepth == 0 && lToken.Text == ","))
                {
                    AddItem(lItems, lItem);
                    lItem = new List<Token>();
                    if (lEnd) break;
                    continue;
                }
                if (lToken.Text == "(") lDepth++;
                else if (lToken.Text == ")") lDepth--;
                if (lToken.Kind != TokenKind.Space) lItem.Add(lToken);
            }
            return lItems;
        }

        private static void AddItem(List<KeyValuePair<string, List<Token>>> pItems, List<Token> pItem)
        {
            if (pItem.Count == 0) return;
            string lName;
            if (pItem.Count >= 3 && pItem[pItem.Count - 2].Is("as"))
            {
                lName = Unquote(pItem[pItem.Count - 1].Text);
                pItem = pItem.GetRange(0, pItem.Count - 2);
            }
            else if (pItem[pItem.Count - 1].Kind == TokenKind.Word || pItem[pItem.Count - 1].Kind == TokenKind.Name)
            {
                lName = Unquote(pItem[pItem.Count - 1].Text);
            }
            else
            {
                lName = string.Join(" ", pItem.ConvertAll(t => t.Text).ToArray()).Replace(" (", "(").Replace("( ", "(").Replace(" )", ")");
            }
            pItems.Add(new KeyValuePair<string, List<Token>>(lName, pItem));
        }

        private static string Unquote(string pName)
        {
            return pName.Trim('[', ']', '"');
        }

        private static Type ItemType(KeyValuePair<string, List<Token>> pItem, Dictionary<string, Type> pColumns)
        {
            Type lType;
            // An alias that reuses a column name takes that column's type (names carry a table prefix).
            if (pColumns.TryGetValue(pItem.Key, out lType)) return lType;
            return ExpressionType(pItem.Value, pColumns);
        }

        private static Type ExpressionType(List<Token> pExpr, Dictionary<string, Type> pColumns)
        {
            if (pExpr.Count == 0) return null;
            if (pExpr[0].Text == "(" && Close(pExpr, 0) == pExpr.Count - 1)
                return ExpressionType(pExpr.GetRange(1, pExpr.Count - 2), pColumns);
            if (pExpr[0].Is("select"))
            {
                List<KeyValuePair<string, List<Token>>> lItems = SelectItems(pExpr, 0);
                return lItems.Count > 0 ? ItemType(lItems[0], pColumns) : null;
            }
            if (pExpr[0].Text == "-" || pExpr[0].Text == "+") return ExpressionType(pExpr.GetRange(1, pExpr.Count - 1), pColumns);

            // Operands of arithmetic at depth 0: the widest numeric type wins; || is text.
            List<Type> lOperands = new List<Type>();
            int lDepth = 0, lStart = 0;
            for (int i = 0; i <= pExpr.Count; i++)
            {
                string lText = i < pExpr.Count ? pExpr[i].Text : null;
                if (lText == "(") lDepth++;
                else if (lText == ")") lDepth--;
                else if (lDepth == 0 && (lText == null || (pExpr[i].Kind == TokenKind.Symbol && "+-*/|".Contains(lText))))
                {
                    if (lText == "|") return typeof(string);
                    if (lText == null && lStart == 0) break;
                    lOperands.Add(i > lStart ? ExpressionType(pExpr.GetRange(lStart, i - lStart), pColumns) : null);
                    lStart = i + 1;
                }
            }
            if (lOperands.Count > 0)
            {
                if (lOperands.Contains(typeof(decimal)) || lOperands.Contains(typeof(double))) return typeof(decimal);
                if (lOperands.Contains(typeof(long))) return typeof(long);
                if (lOperands.Contains(typeof(int))) return typeof(int);
                return null;
            }

            if (pExpr.Count == 1)
            {
                Token lToken = pExpr[0];
                if (lToken.Kind == TokenKind.String) return typeof(string);
                if (lToken.Kind == TokenKind.Number) return lToken.Text.Contains(".") ? typeof(decimal) : typeof(int);
                Type lType;
                if (lToken.Kind != TokenKind.Symbol && pColumns.TryGetValue(Unquote(lToken.Text), out lType)) return lType;
                return null;
            }
            if (pExpr.Count == 3 && pExpr[1].Text == ".") return ExpressionType(pExpr.GetRange(2, 1), pColumns);

            if (pExpr[0].Kind == TokenKind.Word && pExpr[1].Text == "(" && Close(pExpr, 1) == pExpr.Count - 1)
            {
                List<Token> lInner = pExpr.GetRange(2, pExpr.Count - 3);
                switch (pExpr[0].Text.ToLowerInvariant())
                {
                    case "count":
                    case "datediff":
                    case "datepart":
                        return typeof(int);
                    case "sum":
                    case "avg":
                        return lInner.Exists(t => t.Is("datediff")) ? typeof(int) : typeof(decimal);
                    case "max":
                    case "min":
                        return ExpressionType(lInner, pColumns);
                    case "ifnull":
                    case "coalesce":
                        int lComma = Comma(lInner);
                        if (lComma < 0) return ExpressionType(lInner, pColumns);
                        return ExpressionType(lInner.GetRange(0, lComma), pColumns)
                            ?? ExpressionType(lInner.GetRange(lComma + 1, lInner.Count - lComma - 1), pColumns);
                    case "cast":
                        int lAs = lInner.FindLastIndex(t => t.Is("as"));
                        return lAs < 0 ? null : FromDeclared(string.Join("", lInner.GetRange(lAs + 1, lInner.Count - lAs - 1).ConvertAll(t => t.Text).ToArray()));
                }
            }
            return null;
        }

        private static int Close(List<Token> pTokens, int pOpen)
        {
            int lDepth = 0;
            for (int i = pOpen; i < pTokens.Count; i++)
            {
                if (pTokens[i].Text == "(") lDepth++;
                else if (pTokens[i].Text == ")" && --lDepth == 0) return i;
            }
            return -1;
        }

        private static int Comma(List<Token> pTokens)
        {
            int lDepth = 0;
            for (int i = 0; i < pTokens.Count; i++)
            {
                if (pTokens[i].Text == "(") lDepth++;
                else if (pTokens[i].Text == ")") lDepth--;
                else if (lDepth == 0 && pTokens[i].Text == ",") return i;
            }
            return -1;
        }
    }
}
