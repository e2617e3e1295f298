/*
 * Adds a rule that runs the given element validator on each item of the collection and reports
 * every failure on the parent's validation context with the item's position in front of its
 * property name.
 */
using System.Collections.Generic;
using FluentValidation;

namespace HR.Rest.Validator
{
    /// <summary>
    /// SetCollectionValidator of FluentValidation 7/8, which 9.5.4 (the oldest served) no longer
    /// has: each element is validated and its failures are reported under "Property[index]".
    /// </summary>
    public static class CollectionValidatorExtensions
    {
        public static IRuleBuilderInitial<T, IEnumerable<TElement>> SetCollectionValidator<T, TElement>(
            this IRuleBuilder<T, IEnumerable<TElement>> ruleBuilder, IValidator<TElement> validator)
        {
            return ruleBuilder.Custom((items, context) =>
            {
                // A null collection adds no failures.
                if (items == null)
                    return;

                var index = 0;
                foreach (var item in items)
                {
                    if (item != null)
                    {
                        foreach (var failure in validator.Validate(item).Errors)
                        {
                            // A failure on Name of the third item of Languages becomes
                            // Languages[2].Name.
                            failure.PropertyName = $"{context.PropertyName}[{index}].{failure.PropertyName}";
                            context.AddFailure(failure);
                        }
                    }
                    // Null items are skipped but still counted, so indices match positions in the
                    // original list.
                    index++;
                }
            });
        }
    }
}
