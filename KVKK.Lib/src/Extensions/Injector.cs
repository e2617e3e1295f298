using KVKK.Lib.Helpers.Injector;
using KVKK.Objects.Common;
using Omu.ValueInjecter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace KVKK.Lib.Extensions
{
    /// <summary>
    /// Copy helpers built on ValueInjecter. The overloads that take a target return it untouched
    /// when the source or target is unassigned, rather than throwing.
    /// </summary>
    public static class Injector
    {
        /// <summary>
        /// Default injection target from source
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="target"></param>
        /// <param name="source"></param>
        /// <param name="forceToSameType"></param>
        /// <returns></returns>
        public static TModel InjectFrom<TModel>(this TModel target,  object source, bool forceToSameType = false) where TModel : class
        {
            if (source.NotAssigned() || target.NotAssigned())
            {
                return target;
            }

            // forceToSameType selects SmartConventionInjection. The default path uses
            // DeepCloneInjection.
            if (forceToSameType)
            {
                target.InjectFrom<SmartConventionInjection>(source);
            }
            else
            {
                target.InjectFrom<DeepCloneInjection>(source);
            }
            return target;
        }

        /// <summary>
        /// Default injection target from source
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="source"></param>
        /// <param name="forceToSameType"></param>
        /// <returns></returns>
        public static TModel InjectFrom<TModel>(this object source,  bool forceToSameType = false) where TModel : class, new()
        {
            var target = new TModel();
            return InjectFrom(target, source, forceToSameType);
        }

        /// <summary>
        /// inject with expandable dictionary
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="target"></param>
        /// <param name="source"></param>
        /// <param name="expandLevelDepth"></param>
        /// <returns></returns>
        public static TModel InjectFrom<TModel>(this TModel target, object source, int expandLevelDepth) where TModel : class
        {
            if (source.NotAssigned() || target.NotAssigned())
            {
                return target;
            }

            // A depth of zero or less copies only the root level. A positive depth is handed to
            // ExpandFilterInjection as the limit.
            if (expandLevelDepth <= 0)
            {
                target.InjectFrom<RootLevelInjection>(source);
                return target;
            }

            target.InjectFrom(new ExpandFilterInjection(expandLevelDepth), source);
            return target;
        }


        /// <summary>
        /// inject with expandable dictionary
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="source"></param>
        /// <param name="expandLevelDepth"></param>
        /// <returns></returns>
        public static TModel InjectFrom<TModel>(object source, int expandLevelDepth) where TModel : class, new()
        {
            var target = new TModel();
            return InjectFrom(target, source, expandLevelDepth);
        }

        /// <summary>
        /// inject with expandable dictionary
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="target"></param>
        /// <param name="source"></param>
        /// <param name="expandList"></param>
        /// <returns></returns>
        public static TModel InjectFrom<TModel>(this TModel target, object source, Dictionary<string, int> expandList) where TModel : class
        {
            if (source.NotAssigned() || target.NotAssigned())
            {
                return target;
            }

            // Each entry maps an expand name to its depth, the same shape that is built from
            // IExpandable.Expand below.
            target.InjectFrom(new ExpandFilterInjection(expandList), source);

            return target;
        }

        /// <summary>
        /// inject with expandable dictionary
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="source"></param>
        /// <param name="expandList"></param>
        /// <returns></returns>
        public static TModel InjectFrom<TModel>(object source, Dictionary<string, int> expandList) where TModel : class, new()
        {
            var target = new TModel();
            return InjectFrom(target, source, expandList);
        }

        /// <summary>
        /// inject with not null value  injection
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="target"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public static TModel InjectFromNotNullValues<TModel>(this TModel target, object source) where TModel : class
        {
            if (source.NotAssigned() || target.NotAssigned())
            {
                return target;
            }

            target.InjectFrom<NotNullInjection>(source);

            return target;
        }

        /// <summary>
        /// inject with not null value  injection
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static TModel InjectFromNotNullValues<TModel>(object source) where TModel : class, new()
        {
            var target = new TModel();
            return InjectFromNotNullValues(target, source);
        }

        /// <summary>
        /// Inject implementing <see cref="IExpandable"/> validator
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="target"></param>
        /// <param name="source"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static TModel InjectFrom<TModel>(this TModel target,  object source, IExpandable filter) where TModel : class
        {
            if (source.NotAssigned() || target.NotAssigned())
            {
                return target;
            }

            // ExpandLevelFull first runs the default copy. The checks below still run and can
            // inject again over that result.
            if (filter.ExpandLevelFull)
            {
                InjectFrom(target, source);
            }

            // A negative ExpandLevel always throws, even after the full copy above has already
            // written into target.
            if (filter.ExpandLevel >= 0)
            {
                if (filter.Expand.Assigned())
                {
                    // An expand list with level 0 is treated as depth 10. The filter itself is
                    // modified, so the caller sees ExpandLevel 10 afterwards.
                    if (filter.ExpandLevel == 0)
                    {
                        filter.ExpandLevel = 10;
                    }

                    // Every named expand gets the same depth; for example, Expand {"A","B"} at
                    // level 3 gives {A:3, B:3}. Duplicate names in Expand make ToDictionary throw.
                    var list = filter.Expand.ToDictionary(c => c, c => filter.ExpandLevel);

                    target.InjectFrom(new ExpandFilterInjection(list), source);
                }


                else if (!filter.ExpandLevelFull)
                {
                    // With no expand list, level 0 copies the root only and returns early.
                    if (filter.ExpandLevel <= 0)
                    {
                        target.InjectFrom<RootLevelInjection>(source);

                        return target;
                    }

                    target.InjectFrom(new ExpandFilterInjection(filter.ExpandLevel), source);
                }
            }
            else
            {
                throw new ArgumentException("please check your filter properties, expandLevel should be zero or greater than zero", "ExpandableFilterDTO.ExpandLevel");
            }

            return target;
        }

        /// <summary>
        /// Injects dynamic model
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="targetList"></param>
        /// <param name="sourceList"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static IList<TModel> InjectListFrom<TModel>(this IList<TModel> targetList, IList<TModel> sourceList, IExpandable filter) where TModel : class, new()
        {
            if (sourceList.NotAssigned() || targetList.NotAssigned())
            {
                return targetList;
            }

            // A non-empty source list produces a new list of fresh TModel instances. targetList is
            // never filled, and it is returned only when sourceList is empty.
            if (sourceList.Any())
            {
                var result = sourceList.Select(source => InjectFrom<TModel>((object)source, filter)).ToList();
                return result;
            }

            return targetList;
        }

        /// <summary>
        /// Injects a dynamic object 
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="source"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static TModel InjectFrom<TModel>(object source,  IExpandable filter) where TModel : class, new()
        {
            var target = new TModel();
            return InjectFrom(target, source, filter);
        }

        /// <summary>
        /// Injects the target from sourcelist. Fills the dynamically resultList
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="targetList"></param>
        /// <param name="sourceList"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static List<object> InjectDynamicListFrom<TModel>(this IList<TModel> targetList, IList<TModel> sourceList, IList<string> fields) where TModel : class, new()
        {
            // All three lists must be non-empty. Unlike the other overloads, missing input throws
            // here.
            if (fields.NotAssigned() || !fields.Any())
            {
                throw new ArgumentException("fields not assigned or empty");
            }

            if (targetList.NotAssigned() || !targetList.Any())
            {
                throw new ArgumentException("target not assigned or empty");
            }

            if (sourceList.NotAssigned() || !sourceList.Any())
            {
                throw new ArgumentException("sourceList not assigned or empty");
            }

            var resultList = new List<object>();
            foreach (var source in sourceList)
            {
                // A new injection is created for each row, and its Build result, not the TModel,
                // is what goes into the result list.
                var target = new TModel();

                var injection = new FieldFilterInjection(fields);
                target.InjectFrom(injection, source);

                resultList.Add(injection.Build());
            }

            return resultList;
        }


        /// <summary>
        /// Injects the target from source 
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="target"></param>
        /// <param name="source"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static object InjectFrom<TModel>(this TModel target,object source, IList<string> fields) where TModel : class, new()
        {
            // Fields are checked before source and target, so an empty field list throws even when
            // the source is null.
            if (fields.NotAssigned() || !fields.Any())
            {
                throw new ArgumentException("fields not assigned or empty");
            }

            if (source.NotAssigned() || target.NotAssigned())
            {
                // Unassigned input returns the target instance itself rather than a Build result,
                // so callers may get either shape.
                return target;
            }

            var injection = new FieldFilterInjection(fields);
            // The passed target is not written to. Injection runs into a new TModel, and only the
            // Build result is returned.
            new TModel().InjectFrom(injection, source);

            return injection.Build();
        }


        /// <summary>
        /// Injects the target from source 
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="source"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static object InjectFrom<TModel>(object source,  IList<string> fields) where TModel : class, new()
        {
            var target = new TModel();
            return InjectFrom(target, source, fields);
        }
    }
}
