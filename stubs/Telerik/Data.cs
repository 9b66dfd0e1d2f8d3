// Stand-in for Telerik UI for WPF: filter descriptors as plain .NET classes, with no WPF type.
using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;

namespace Telerik.Windows.Data
{
    /// <summary>
    /// Base of all filters: builds a boolean expression over a row.
    /// </summary>
    public abstract class FilterDescriptorBase
    {
        /// <summary>
        /// Creates the filter expression for the given row instance.
        /// </summary>
        public virtual Expression CreateFilterExpression(Expression instance)
        {
            return CreateFilterExpression((ParameterExpression)instance);
        }

        protected abstract Expression CreateFilterExpression(ParameterExpression parameterExpression);
    }

    public enum FilterOperator
    {
        IsGreaterThanOrEqualTo,
        IsLessThan
    }

    /// <summary>
    /// Compares one member of the row with a value.
    /// </summary>
    public class FilterDescriptor : FilterDescriptorBase
    {
        private readonly string _member;
        private readonly FilterOperator _operator;
        private readonly object _value;

        public FilterDescriptor(string member, FilterOperator filterOperator, object value)
        {
            _member = member;
            _operator = filterOperator;
            _value = value;
        }

        protected override Expression CreateFilterExpression(ParameterExpression parameterExpression)
        {
            // Value type members are lifted to nullable, so a DateTime? value compares with a DateTime member.
            Expression member = Expression.Property(parameterExpression, _member);
            if (member.Type.IsValueType && Nullable.GetUnderlyingType(member.Type) == null)
            {
                member = Expression.Convert(member, typeof(Nullable<>).MakeGenericType(member.Type));
            }
            var value = Expression.Constant(_value, member.Type);
            return _operator == FilterOperator.IsLessThan
                       ? Expression.LessThan(member, value)
                       : Expression.GreaterThanOrEqual(member, value);
        }
    }

    public enum FilterCompositionLogicalOperator
    {
        And,
        Or
    }

    /// <summary>
    /// Joins its children's expressions with And or Or.
    /// </summary>
    public class CompositeFilterDescriptor : FilterDescriptorBase
    {
        public CompositeFilterDescriptor()
        {
            FilterDescriptors = new Collection<FilterDescriptorBase>();
        }

        public FilterCompositionLogicalOperator LogicalOperator { get; set; }

        public Collection<FilterDescriptorBase> FilterDescriptors { get; private set; }

        protected override Expression CreateFilterExpression(ParameterExpression parameterExpression)
        {
            Expression result = Expression.Constant(LogicalOperator == FilterCompositionLogicalOperator.And);
            foreach (var descriptor in FilterDescriptors)
            {
                var expression = descriptor.CreateFilterExpression((Expression)parameterExpression);
                result = LogicalOperator == FilterCompositionLogicalOperator.And
                             ? Expression.AndAlso(result, expression)
                             : Expression.OrElse(result, expression);
            }
            return result;
        }
    }
}
