/*
 * Gives bindable view models a helper that reads a property name from a lambda, so
 * RaisePropertyChanged(() => Title) notifies "Title". Each instance resolves the shared execution
 * context from the view-model locator when it is built.
 */
using Syvelia.Mobile.Core.Services;
using System;
using System.Linq.Expressions;
using System.Reflection;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.ViewModels.Base
{
    public abstract class ExtendedBindableObject : BindableObject
    {
        internal readonly ExcecutionContext ec;
        public ExtendedBindableObject()
        {
            ec = ViewModelLocator.Resolve<ExcecutionContext>();
        }
        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var name = GetMemberInfo(property).Name;
            OnPropertyChanged(name);
        }

        private MemberInfo GetMemberInfo(Expression expression)
        {
            MemberExpression memberExpression;
            LambdaExpression lambdaExpression = (LambdaExpression)expression;

            // A conversion node around the member access is unwrapped to reach the member; a
            // lambda whose body is not a member access makes the cast throw.
            if (lambdaExpression.Body is UnaryExpression)
            {
                memberExpression = (MemberExpression)((UnaryExpression)lambdaExpression.Body).Operand;
            }
            else memberExpression = (MemberExpression)lambdaExpression.Body;

            return memberExpression.Member;
        }
    }
}
