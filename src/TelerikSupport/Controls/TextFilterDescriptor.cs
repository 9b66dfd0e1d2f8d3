using System;
using System.Linq.Expressions;
using System.Reflection;
using Telerik.Windows.Data;

namespace solbeBex.Client.Presentation.TelerikSupport.Controls
{
    /// <summary>
    /// Filter descriptor for simple contains filtering
    /// </summary>
    public class TextFilterDescriptor : FilterDescriptorBase
    {
        #region Fields

        private readonly bool _caseSensitive;

        #endregion

        #region Singleton

        /// <summary>
        /// Initializes a new instance of the <see cref="TextFilterDescriptor"/> class.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="caseSensitive">if set to <c>true</c> [case sensitive].</param>
        public TextFilterDescriptor(string path, string parameter, bool caseSensitive)
        {
            // Case sensitivity is fixed at construction; the parameterless constructor leaves it
            // false, so XAML-created filters are case-insensitive.
            _caseSensitive = caseSensitive;
            Path = path;
            Parameter = parameter;
        }

        /// <summary>
        /// Need when init via xaml.
        /// </summary>
        public TextFilterDescriptor()
        {
        }

        #endregion

        #region Properties

        public string Path { get; set; }
        public string Parameter { get; set; }

        #endregion

        #region Filtering

        /// <summary>
        /// Creates the filter expression.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <returns></returns>
        public override Expression CreateFilterExpression(Expression instance)
        {
            // Builds instance.Path.Contains(Parameter), lowering both sides when case-insensitive.
            // For example "Meier" with parameter "mei" matches only without case sensitivity.
            MethodInfo method = typeof(string).GetMethod("Contains", new[] {typeof(string)});
            var searchString =
                Expression.
                    Constant(_caseSensitive ? Parameter : Parameter.ToLower(), typeof(string));
            // Path must name a property of the item type; otherwise Expression.Property throws.
            MemberExpression propertyAccess = Expression.Property(instance, Path);

            if (_caseSensitive)
            //case sensitive
            {
                return Expression.Call(propertyAccess, method, searchString);
            }

            MethodInfo toLowerMethod = typeof(string).GetMethod("ToLower", Type.EmptyTypes);
            // A null property value makes ToLower or Contains throw when the filter runs.
            var getLowerString = Expression.Call(propertyAccess, toLowerMethod);

            return Expression.Call(getLowerString, method, searchString);
        }

        protected override Expression CreateFilterExpression(ParameterExpression parameterExpression)
        {
            return CreateFilterExpression((Expression)parameterExpression);
        }

        #endregion
    }
}
