// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// report fields, bound to data columns or calculated from a formula.
using System;
using System.Collections;
using System.Collections.Generic;

namespace GrapeCity.ActiveReports.Data
{
    public enum FieldTypeEnum
    {
        None,
        Standard,
        String,
        Double,
        Decimal,
        Calculated,
        Expression,
        UnboundField
    }

    public class Field
    {
        private object mValue;
        private bool mEvaluating;

        /// <summary>The report whose fields a calculated field's formula reads.</summary>
        internal SectionReport Owner { get; set; }

        public string Name { get; set; }

        /// <summary>A calculated field's value is its formula's value (evaluated on each read; a formula that does not evaluate gives the value set).</summary>
        public object Value
        {
            get
            {
                if (Owner == null || string.IsNullOrWhiteSpace(Formula) || mEvaluating) return mValue;
                mEvaluating = true;
                try
                {
                    return Engine.Expression.Evaluate(Formula, Owner.LookupField);
                }
                catch (Exception)
                {
                    return mValue;
                }
                finally
                {
                    mEvaluating = false;
                }
            }
            set { mValue = value; }
        }

        public string Formula { get; set; }
        public string DefaultValue { get; set; }
        public FieldTypeEnum FieldType { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>Fields by name (case-insensitive, as data columns are).</summary>
    public class FieldCollection : IEnumerable
    {
        private readonly List<Field> mFields = new List<Field>();
        private readonly Dictionary<string, Field> mByName = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);
        private readonly FieldCollection mCalculated;
        private readonly SectionReport mOwner;

        /// <summary>Bound fields (which also see pCalculated), or with pOwner the calculated fields of that report.</summary>
        internal FieldCollection(FieldCollection pCalculated, SectionReport pOwner)
        {
            mCalculated = pCalculated;
            mOwner = pOwner;
        }

        /// <summary>The field of that name; the bound fields see the calculated ones too. An unknown name gives an empty field outside the collection.</summary>
        public Field this[string pName]
        {
            get { return Find(pName) ?? new Field { Name = pName }; }
        }

        public int Count => mFields.Count;

        public void Add(Field pField)
        {
            if (mOwner != null) pField.Owner = mOwner;
            if (pField.Name != null && mByName.TryGetValue(pField.Name, out Field lOld)) mFields.Remove(lOld);
            mFields.Add(pField);
            if (pField.Name != null) mByName[pField.Name] = pField;
        }

        public bool Contains(string pName)
        {
            return Find(pName) != null;
        }

        internal Field Find(string pName)
        {
            if (pName == null) return null;
            if (mByName.TryGetValue(pName, out Field lField)) return lField;
            return mCalculated?.Find(pName);
        }

        internal void Clear()
        {
            mFields.Clear();
            mByName.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return mFields.ToArray().GetEnumerator();
        }
    }
}
