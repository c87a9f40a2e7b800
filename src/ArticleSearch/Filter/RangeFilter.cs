/*
 * Inclusive range test for int or double values, where either bound may be absent. Each
 * constructor fills only its own field, so calling the other overload finds its range null and
 * always matches.
 */
using Dial.PlugIns.Models.Filter;

namespace Dial.PlugIns.Backend.ArticleSearch.Filter
{
    internal class RangeFilter
    {
        private readonly Range _selectedRangeInt;
        private readonly Range<double> _selectedRangeDouble;

        public RangeFilter(Range selectedRange)
        {
            _selectedRangeInt = selectedRange;
        }

        public RangeFilter(Range<double> selectedRange)
        {
            _selectedRangeDouble = selectedRange;
        }

        /// <summary>
        /// Min 10 with Max 20 accepts 10 through 20. Min 10 alone accepts 12 but rejects 9. With
        /// neither bound set, every value passes.
        /// </summary>
        public bool IsMatch(int value)
        {
            // Also reached when this instance was built with a double range.
            if(_selectedRangeInt == null)
            {
                return true;
            }

            if(_selectedRangeInt.Min != null && _selectedRangeInt.Max != null)
            {
                return value >= _selectedRangeInt.Min && value <= _selectedRangeInt.Max;
            }

            if(_selectedRangeInt.Min != null && _selectedRangeInt.Max == null)
            {
                return value >= _selectedRangeInt.Min;
            }

            if(_selectedRangeInt.Min == null && _selectedRangeInt.Max != null)
            {
                return value <= _selectedRangeInt.Max;
            }

            return true;
        }

        /// <summary>
        /// Same rules as the int overload, applied to the double range.
        /// </summary>
        public bool IsMatch(double value)
        {
            if(_selectedRangeDouble == null)
            {
                return true;
            }

            if(_selectedRangeDouble.Min != null && _selectedRangeDouble.Max != null)
            {
                return value >= _selectedRangeDouble.Min && value <= _selectedRangeDouble.Max;
            }

            if(_selectedRangeDouble.Min != null && _selectedRangeDouble.Max == null)
            {
                return value >= _selectedRangeDouble.Min;
            }

            if(_selectedRangeDouble.Min == null && _selectedRangeDouble.Max != null)
            {
                return value <= _selectedRangeDouble.Max;
            }

            return true;
        }
    }
}
