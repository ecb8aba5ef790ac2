/*
 * Copies property values between objects by reflection, and builds Entity Framework Core queries
 * at runtime from property names and attributes placed on entity properties. CloneTo copies every
 * compatible property. CopyTo, MergeTo and UpdateAttribute only fill destination values that are
 * null, and they merge [Include] lists item by item by matching [Key] values. The query helpers
 * (ordering, Include loading, key lookup, paging, projection, uniqueness checks and search
 * filters) build lambdas from PropertyInfo and expression trees and pass them to Queryable or EF
 * Core operators. GetPaged and GetPagedWithOrder reuse the string OrderBy and ProjectTo, and
 * DefaultOrderBy relies on IsOrdered to choose between OrderBy and ThenBy.
 */
using Microsoft.EntityFrameworkCore;
using SeldeRia.Utilities.Attributes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;

namespace SeldeRia.Utilities
{
    /// <summary>
    /// The class keeps no state, so every call reflects over the types again and nothing is cached
    /// between calls.
    /// </summary>
    public static class EFExtension
    {
        #region Map To
        /// <summary>
        /// Partial Value and Value Type only
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public static void CloneTo(this object source, object destination)
        {
            // The null check runs before any property is touched. The properties come from the
            // runtime types of both objects, matched by name, so source and destination may be
            // unrelated types.
            if (source == null || destination == null)
                throw new Exception("Source or/and Destination Objects are null");

            Type destinationType = destination.GetType();

            foreach (PropertyInfo prop in source.GetType().GetProperties())
            {
                // Values are assigned exactly as they are read. Reference-type properties, lists
                // included, therefore end up pointing at the same object on both sides.
                if (prop.CanRead)
                {
                    // The lookup uses the exact, case-sensitive name. A source property with no
                    // namesake on the destination is skipped without error.
                    PropertyInfo propInDestination = destinationType.GetProperty(prop.Name);

                    // Four gates apply. The destination must have a setter of any visibility, the
                    // setter must not be private, it must be an instance setter, and the
                    // destination type must accept the source type. Example: int Age to int? Age
                    // is written, but long Age to int Age is skipped silently.
                    if (propInDestination != null && propInDestination.CanWrite)
                        if (propInDestination.GetSetMethod(true) != null && !propInDestination.GetSetMethod(true).IsPrivate)
                            if ((propInDestination.GetSetMethod(true).Attributes & System.Reflection.MethodAttributes.Static) == 0 && propInDestination.PropertyType.IsAssignableFrom(prop.PropertyType))
                                propInDestination.SetValue(destination, prop.GetValue(source, null), null);
                }
            }
        }

        /// <summary>
        /// Fills gaps in destination from source, using the compile-time T's properties. A property
        /// is written only when the destination holds null, the source holds non-null, and the
        /// source value is a string or a boxed Guid, DateTime, Int16, Int32, Int64, Boolean or
        /// Decimal. Lists under [Include] are merged item by item instead of being replaced.
        /// </summary>
        public static void CopyTo<T>(this T source, T destination)
        {
            foreach (var prop in typeof(T).GetProperties())
            {
                // Only [Include] properties get item-level merging. Both sides must hold an IList
                // at this moment, so a null list on either side skips this block and falls through
                // to the plain fill step below.
                if (Attribute.IsDefined(prop, typeof(IncludeAttribute)))
                {
                    if (prop.GetValue(source) is IList listSource && prop.GetValue(destination) is IList listDestination)
                    {
                        // For each destination item, the key is the first property marked [Key] on
                        // that item's runtime type. Without such a property keyDes stays null and
                        // the item is never matched.
                        foreach (var itemDestination in listDestination)
                        {
                            var itemProperties = itemDestination.GetType().GetProperties();
                            var keyDesPi = itemProperties.FirstOrDefault(x => Attribute.IsDefined(x, typeof(KeyAttribute)));
                            object keyDes = keyDesPi?.GetValue(itemDestination);
                            // Every source item is compared, so matching costs destination count ×
                            // source count. Source items are read through the destination item's
                            // PropertyInfo, so they must be of a type that declares it. If several
                            // source items share a key, each fills in turn, and later ones only
                            // touch what is still null.
                            foreach (var itemSource in listSource)
                            {
                                object keySource = keyDesPi?.GetValue(itemSource);
                                // Equals on the boxed keys compares values, so two separately
                                // boxed Guid or int keys with the same value match. A null
                                // destination key matches nothing, even a null source key.
                                if (keyDes != null && keyDes.Equals(keySource))
                                {
                                    // Every property of the matched item is visited. An [Include]
                                    // list is first merged one level deeper, and then the property
                                    // itself gets the same null-fill rule as the top level.
                                    foreach (var iprop in itemProperties)
                                    {
                                        if (Attribute.IsDefined(iprop, typeof(IncludeAttribute)))
                                        {
                                            // A nested list is merged only when both the source
                                            // item and the destination item hold an IList for it.
                                            if (iprop.GetValue(itemSource) is IList itemListSource && iprop.GetValue(itemDestination) is IList itemListDestination)
                                            {
                                                if (itemListDestination != null && itemListSource != null)
                                                {
                                                    // This is the same matching scheme one level down:
                                                    // the key is found on each nested destination item
                                                    // and compared against every nested source item.
                                                    foreach (var imitemDestination in itemListDestination)
                                                    {
                                                        var ikProperties = imitemDestination.GetType().GetProperties();
                                                        var ikDesPi = ikProperties.FirstOrDefault(x => Attribute.IsDefined(x, typeof(KeyAttribute)));
                                                        object ikDes = ikDesPi?.GetValue(imitemDestination);
                                                        foreach (var imitemSource in itemListSource)
                                                        {
                                                            object ikSource = ikDesPi?.GetValue(imitemSource);
                                                            if (ikDes != null && ikDes.Equals(ikSource))
                                                            {
                                                                // At this depth every property is filled, with no
                                                                // check for [Include] or [Replace]. Lists inside
                                                                // these nested items are not visited.
                                                                foreach (var ikProp in ikProperties)
                                                                {
                                                                    object ikDesVal = ikProp.GetValue(imitemDestination);
                                                                    object ikSourceVal = ikProp.GetValue(imitemSource);
                                                                    // A non-null destination value is never overwritten.
                                                                    // A non-nullable value-type property always reads as
                                                                    // a non-null box, so such a property is never
                                                                    // written here.
                                                                    if (ikSourceVal != null && ikDesVal == null)
                                                                    {
                                                                        if (!(ikSourceVal is string))
                                                                        {
                                                                            // The type test uses the runtime type's short Name.
                                                                            // A boxed int? arrives as Int32, so nullable numbers
                                                                            // pass, while enums, Double, lists and other objects
                                                                            // fail.
                                                                            var pTypeName = ikSourceVal.GetType().Name;
                                                                            if (!(pTypeName == "Guid" || pTypeName == "DateTime" || pTypeName == "Int16" || pTypeName == "Int32" || pTypeName == "Int64"
                                                                                || pTypeName == "Boolean" || pTypeName == "Decimal"))
                                                                            {
                                                                                // continue moves on to the next nested property and
                                                                                // leaves this one unchanged.
                                                                                continue;
                                                                            }
                                                                        }
                                                                        ikProp.SetValue(imitemDestination, ikSourceVal);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }


                                        // In CopyTo this item-level fill runs for every item
                                        // property, whether or not it is marked [Replace]. The
                                        // string and listed-type rule alone decides what is
                                        // copied.
                                        var inewVal = iprop.GetValue(itemDestination);
                                        var inewSourceVal = iprop.GetValue(itemSource);
                                        if (inewSourceVal != null && inewVal == null)
                                        {
                                            if (!(inewSourceVal is string))
                                            {
                                                var pTypeName = inewSourceVal.GetType().Name;
                                                if (!(pTypeName == "Guid" || pTypeName == "DateTime" || pTypeName == "Int16" || pTypeName == "Int32" || pTypeName == "Int64"
                                                    || pTypeName == "Boolean" || pTypeName == "Decimal"))
                                                {
                                                    // Skips only this item property. The loop over the
                                                    // item's remaining properties carries on.
                                                    continue;
                                                }
                                            }
                                            iprop.SetValue(itemDestination, inewSourceVal);
                                        }
                                    }
                                }
                            }


                        }
                    }
                }

                // Top-level [Replace] properties are left alone. For an [Include] list the list
                // reference reaches this step too, but its type name (such as List`1) fails the
                // test below, so a null destination list never receives the source list.
                if (!Attribute.IsDefined(prop, typeof(ReplaceAttribute)))
                {
                    var newVal = prop.GetValue(destination);
                    var newSourceVal = prop.GetValue(source);
                    if (newSourceVal != null && newVal == null)
                    {
                        if (!(newSourceVal is string))
                        {
                            var pTypeName = newSourceVal.GetType().Name;
                            // Example: a null destination Name with source "abc" becomes "abc",
                            // and a null Total with a decimal source gets that decimal. A null
                            // destination Address object with a non-null source Address is skipped
                            // because its type name is not listed.
                            if (!(pTypeName == "Guid" || pTypeName == "DateTime" || pTypeName == "Int16" || pTypeName == "Int32" || pTypeName == "Int64"
                                || pTypeName == "Boolean" || pTypeName == "Decimal"))
                            {
                                // continue jumps straight to the next top-level property.
                                continue;
                            }
                        }
                        prop.SetValue(destination, newSourceVal);
                    }
                }
            }
        }
        /// <summary>
        /// Does the same gap-filling walk as CopyTo, but [Replace] is honored at every level. Such
        /// properties are never filled, whether they sit at the top level, on a matched item or on
        /// a nested item. Lists are still matched by [Key] and are never replaced as a whole.
        /// </summary>
        public static void MergeTo<T>(this T source, T destination)
        {
            foreach (var prop in typeof(T).GetProperties())
            {
                if (Attribute.IsDefined(prop, typeof(IncludeAttribute)))
                {
                    // Both values must be non-null IList instances. Arrays qualify, since they
                    // implement IList.
                    if (prop.GetValue(source) is IList listSource && prop.GetValue(destination) is IList listDestination)
                    {
                        foreach (var itemDestination in listDestination)
                        {
                            var itemProperties = itemDestination.GetType().GetProperties();
                            var keyDesPi = itemProperties.FirstOrDefault(x => Attribute.IsDefined(x, typeof(KeyAttribute)));
                            object keyDes = keyDesPi?.GetValue(itemDestination);
                            foreach (var itemSource in listSource)
                            {
                                object keySource = keyDesPi?.GetValue(itemSource);
                                // A destination item without a [Key] property, or with a null key,
                                // takes nothing from the source list.
                                if (keyDes != null && keyDes.Equals(keySource))
                                {
                                    foreach (var iprop in itemProperties)
                                    {

                                        if (Attribute.IsDefined(iprop, typeof(IncludeAttribute)))
                                        {
                                            if (iprop.GetValue(itemSource) is IList itemListSource && iprop.GetValue(itemDestination) is IList itemListDestination)
                                            {
                                                if (itemListDestination != null && itemListSource != null)
                                                {
                                                    foreach (var imitemDestination in itemListDestination)
                                                    {
                                                        var ikProperties = imitemDestination.GetType().GetProperties();
                                                        var ikDesPi = ikProperties.FirstOrDefault(x => Attribute.IsDefined(x, typeof(KeyAttribute)));
                                                        object ikDes = ikDesPi?.GetValue(imitemDestination);
                                                        foreach (var imitemSource in itemListSource)
                                                        {
                                                            object ikSource = ikDesPi?.GetValue(imitemSource);
                                                            if (ikDes != null && ikDes.Equals(ikSource))
                                                            {
                                                                foreach (var ikProp in ikProperties)
                                                                {
                                                                    // Unlike CopyTo, nested properties marked [Replace]
                                                                    // are skipped before any value is read.
                                                                    if (Attribute.IsDefined(ikProp, typeof(ReplaceAttribute)))
                                                                    {
                                                                        continue;
                                                                    }
                                                                    object ikDesVal = ikProp.GetValue(imitemDestination);
                                                                    object ikSourceVal = ikProp.GetValue(imitemSource);
                                                                    // Example: a nested destination item with Qty null
                                                                    // and a source item with Qty 5 (a boxed Int32) gets
                                                                    // 5. A destination Qty of 0 already has a value and
                                                                    // stays 0.
                                                                    if (ikSourceVal != null && ikDesVal == null)
                                                                    {
                                                                        if (!(ikSourceVal is string))
                                                                        {
                                                                            var pTypeName = ikSourceVal.GetType().Name;
                                                                            if (!(pTypeName == "Guid" || pTypeName == "DateTime" || pTypeName == "Int16" || pTypeName == "Int32" || pTypeName == "Int64"
                                                                                || pTypeName == "Boolean" || pTypeName == "Decimal"))
                                                                            {
                                                                                continue;
                                                                            }
                                                                        }
                                                                        ikProp.SetValue(imitemDestination, ikSourceVal);
                                                                    }
                                                                }

                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                        }

                                        // An [Include] list on an item runs through the nested
                                        // merge above and then reaches this check as well. Its own
                                        // reference still faces the null-fill rule, which a list
                                        // type never passes.
                                        if (!Attribute.IsDefined(iprop, typeof(ReplaceAttribute)))
                                        {
                                            var inewVal = iprop.GetValue(itemDestination);
                                            var inewSourceVal = iprop.GetValue(itemSource);
                                            if (inewSourceVal != null && inewVal == null)
                                            {
                                                if (!(inewSourceVal is string))
                                                {
                                                    var pTypeName = inewSourceVal.GetType().Name;
                                                    if (!(pTypeName == "Guid" || pTypeName == "DateTime" || pTypeName == "Int16" || pTypeName == "Int32" || pTypeName == "Int64"
                                                        || pTypeName == "Boolean" || pTypeName == "Decimal"))
                                                    {
                                                        // Moves on to the next property of the current
                                                        // matched item.
                                                        continue;
                                                    }
                                                }
                                                iprop.SetValue(itemDestination, inewSourceVal);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

                // As on items, a top-level [Replace] property is never filled from source.
                if (!Attribute.IsDefined(prop, typeof(ReplaceAttribute)))
                {
                    var newVal = prop.GetValue(destination);
                    var newSourceVal = prop.GetValue(source);
                    if (newSourceVal != null && newVal == null)
                    {
                        if (!(newSourceVal is string))
                        {
                            var pTypeName = newSourceVal.GetType().Name;
                            if (!(pTypeName == "Guid" || pTypeName == "DateTime" || pTypeName == "Int16" || pTypeName == "Int32" || pTypeName == "Int64"
                                || pTypeName == "Boolean" || pTypeName == "Decimal"))
                            {
                                // Skips to the next top-level property.
                                continue;
                            }
                        }
                        prop.SetValue(destination, newSourceVal);
                    }
                }
            }
        }
        /// <summary>
        /// Update record base
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="updateObject"></param>
        /// <param name="currentObject"></param>
        public static void UpdateAttribute<T>(T updateObject, T currentObject)
        {
            // Values flow from currentObject into updateObject. Only the nulls in updateObject are
            // filled, so it keeps every non-null value it holds and takes currentObject's value
            // for the rest. Lists are tested as IEnumerable rather than IList, so any enumerable
            // collection qualifies.
            foreach (var prop in typeof(T).GetProperties())
            {
                if (Attribute.IsDefined(prop, typeof(IncludeAttribute)))
                {
                    // listSource is the current object's collection and listDestination is the
                    // update object's, so the update object's items are the ones being filled.
                    if (prop.GetValue(currentObject) is IEnumerable listSource && prop.GetValue(updateObject) is IEnumerable listDestination)
                    {
                        foreach (var itemDestination in listDestination)
                        {
                            var itemProperties = itemDestination.GetType().GetProperties();
                            var keyDesPi = itemProperties.FirstOrDefault(x => Attribute.IsDefined(x, typeof(KeyAttribute)));
                            object keyDes = keyDesPi?.GetValue(itemDestination);
                            foreach (var itemSource in listSource)
                            {
                                object keySource = keyDesPi?.GetValue(itemSource);
                                if (keyDes != null && keyDes.Equals(keySource))
                                {
                                    foreach (var iprop in itemProperties)
                                    {

                                        if (Attribute.IsDefined(iprop, typeof(IncludeAttribute)))
                                        {
                                            // IEnumerable also matches string. An [Include] string
                                            // would be enumerated as chars, which have no [Key]
                                            // property, so nothing matches and nothing changes.
                                            if (iprop.GetValue(itemSource) is IEnumerable itemListSource && iprop.GetValue(itemDestination) is IEnumerable itemListDestination)
                                            {
                                                if (itemListDestination != null && itemListSource != null)
                                                {
                                                    foreach (var imitemDestination in itemListDestination)
                                                    {
                                                        var ikProperties = imitemDestination.GetType().GetProperties();
                                                        var ikDesPi = ikProperties.FirstOrDefault(x => Attribute.IsDefined(x, typeof(KeyAttribute)));
                                                        object ikDes = ikDesPi?.GetValue(imitemDestination);
                                                        foreach (var imitemSource in itemListSource)
                                                        {
                                                            object ikSource = ikDesPi?.GetValue(imitemSource);
                                                            if (ikDes != null && ikDes.Equals(ikSource))
                                                            {
                                                                foreach (var ikProp in ikProperties)
                                                                {

                                                                    // Nested [Replace] properties keep whatever the
                                                                    // update object's nested item holds.
                                                                    if (Attribute.IsDefined(ikProp, typeof(ReplaceAttribute)))
                                                                    {
                                                                        continue;
                                                                    }
                                                                    object ikDesVal = ikProp.GetValue(imitemDestination);
                                                                    object ikSourceVal = ikProp.GetValue(imitemSource);
                                                                    if (ikSourceVal != null && ikDesVal == null)
                                                                    {
                                                                        if (!(ikSourceVal is string))
                                                                        {
                                                                            var pTypeName = ikSourceVal.GetType().Name;
                                                                            if (!(pTypeName == "Guid" || pTypeName == "DateTime" || pTypeName == "Int16" || pTypeName == "Int32" || pTypeName == "Int64"
                                                                                || pTypeName == "Boolean" || pTypeName == "Decimal"))
                                                                            {
                                                                                continue;
                                                                            }
                                                                        }
                                                                        ikProp.SetValue(imitemDestination, ikSourceVal);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // On matched items the [Replace] properties are skipped,
                                        // so their update values stay as given, even when null.
                                        if (!Attribute.IsDefined(iprop, typeof(ReplaceAttribute)))
                                        {
                                            var inewVal = iprop.GetValue(itemDestination);
                                            var inewSourceVal = iprop.GetValue(itemSource);
                                            if (inewSourceVal != null && inewVal == null)
                                            {
                                                if (!(inewSourceVal is string))
                                                {
                                                    var pTypeName = inewSourceVal.GetType().Name;
                                                    if (!(pTypeName == "Guid" || pTypeName == "DateTime" || pTypeName == "Int16" || pTypeName == "Int32" || pTypeName == "Int64"
                                                        || pTypeName == "Boolean" || pTypeName == "Decimal"))
                                                    {
                                                        continue;
                                                    }
                                                }
                                                iprop.SetValue(itemDestination, inewSourceVal);
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

                // Top-level [Replace] properties are never filled from currentObject.
                if (!Attribute.IsDefined(prop, typeof(ReplaceAttribute)))
                {
                    var newVal = prop.GetValue(updateObject);
                    var newSourceVal = prop.GetValue(currentObject);
                    if (newSourceVal != null && newVal == null)
                    {
                        if (!(newSourceVal is string))
                        {
                            var pTypeName = newSourceVal.GetType().Name;
                            if (!(pTypeName == "Guid" || pTypeName == "DateTime" || pTypeName == "Int16" || pTypeName == "Int32" || pTypeName == "Int64"
                                || pTypeName == "Boolean" || pTypeName == "Decimal"))
                            {
                                continue;
                            }
                        }
                        // Example: updateObject.Name null with currentObject.Name "abc" becomes
                        // "abc". An empty string in updateObject is not null, so it stays empty.
                        prop.SetValue(updateObject, newSourceVal);
                    }
                }
            }
        }
        #endregion

        #region Query EF
        /// <summary>
        /// Treats a query as ordered only when the static type of its expression is exactly
        /// IOrderedQueryable&lt;T&gt;, which Queryable's OrderBy and ThenBy calls produce. A DbSet,
        /// or a Where applied after an ordering, reports false.
        /// </summary>
        private static bool IsOrdered<T>(this IQueryable<T> queryable)
        {
            if (queryable == null)
            {
                throw new ArgumentNullException("queryable");
            }

            return queryable.Expression.Type == typeof(IOrderedQueryable<T>);
        }

        /// <summary>
        ///   
        ///  [OrderBy]
        ///  public string abc{ get; set; }
        /// 
        ///  [ThenOrderBy]
        ///  public string bcd{ get; set; }
        ///  
        ///  [DefaultOrderBy]
        ///  public string cde{ get; set; }
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="queryable"></param>
        /// <returns></returns>
        public static IQueryable<T> DefaultOrderBy<T>(this IQueryable<T> queryable) where T : class
        {
            #region Check Sorterable properties
            // Only the first property carrying each of the three attributes counts. They are
            // applied in a fixed order: [OrderBy], then [ThenOrderBy], then [DefaultOrderBy]. Each
            // one starts the ordering when the query is not yet ordered and adds a secondary key
            // otherwise.
            PropertyInfo[] props = typeof(T).GetProperties();
            PropertyInfo OrderByProperty = props.FirstOrDefault(p => Attribute.IsDefined(p, typeof(OrderByAttribute)));
            PropertyInfo ThenOrderByProperty = props.FirstOrDefault(p => Attribute.IsDefined(p, typeof(ThenOrderByAttribute)));
            PropertyInfo DefaultOrderByProperty = props.FirstOrDefault(p => Attribute.IsDefined(p, typeof(DefaultOrderByAttribute)));
            #endregion

            #region OrderBy
            // Example: on an unordered DbSet with all three attributes, [OrderBy] gives OrderBy,
            // and the other two become ThenBy because the query is ordered by then. If the caller
            // already applied OrderBy, all three become ThenBy keys after the caller's key.
            if (OrderByProperty != null)
            {
                // IsOrdered selects ThenBy versus OrderBy. ThenBy needs an IOrderedQueryable
                // argument, so it could not bind on an unordered expression, and OrderBy here
                // would replace the caller's ordering.
                if (queryable.IsOrdered())
                {
                    // The attribute is read again only for its isDescending flag, which selects
                    // the descending variant.
                    var OrderBy = (OrderByAttribute)OrderByProperty.GetCustomAttribute(typeof(OrderByAttribute));
                    if (OrderBy != null)
                    {
                        Type entityType = typeof(T);
                        // Builds x => x.Prop by name. lambda.Body.Type supplies TKey, so the
                        // generic Queryable method is closed over the property's own type, for
                        // example <T, DateTime?>.
                        ParameterExpression parameter = Expression.Parameter(entityType, "x");
                        Expression propertyAccess = Expression.Property(parameter, OrderByProperty.Name);
                        LambdaExpression lambda = Expression.Lambda(propertyAccess, parameter);
                        Type[] methodTypeArgs = new[] { entityType, lambda.Body.Type };
                        if (OrderBy.isDescending)
                        {
                            // Expression.Call finds Queryable.ThenByDescending by name and type
                            // arguments. The provider wraps the new call expression into a query
                            // without running it.
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "ThenByDescending", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }
                        else
                        {
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "ThenBy", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }
                    }
                }
                else
                {
                    var OrderBy = (OrderByAttribute)OrderByProperty.GetCustomAttribute(typeof(OrderByAttribute));
                    if (OrderBy != null)
                    {
                        Type entityType = typeof(T);
                        ParameterExpression parameter = Expression.Parameter(entityType, "x");
                        Expression propertyAccess = Expression.Property(parameter, OrderByProperty.Name);
                        LambdaExpression lambda = Expression.Lambda(propertyAccess, parameter);
                        Type[] methodTypeArgs = new[] { entityType, lambda.Body.Type };
                        if (OrderBy.isDescending)
                        {
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "OrderByDescending", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }
                        else
                        {
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "OrderBy", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }

                    }
                }

            }
            #endregion

            #region ThenOrderBy
            // [ThenOrderBy] on a query that is still unordered starts the ordering with OrderBy
            // instead of failing.
            if (ThenOrderByProperty != null)
            {
                if (queryable.IsOrdered())
                {
                    var ThenOrderBy = (ThenOrderByAttribute)ThenOrderByProperty.GetCustomAttribute(typeof(ThenOrderByAttribute));
                    if (ThenOrderBy != null)
                    {
                        Type entityType = typeof(T);
                        ParameterExpression parameter = Expression.Parameter(entityType, "x");
                        Expression propertyAccess = Expression.Property(parameter, ThenOrderByProperty.Name);
                        LambdaExpression lambda = Expression.Lambda(propertyAccess, parameter);
                        Type[] methodTypeArgs = new[] { entityType, lambda.Body.Type };
                        if (ThenOrderBy.isDescending)
                        {
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "ThenByDescending", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }
                        else
                        {
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "ThenBy", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }
                    }
                }
                else
                {
                    var ThenOrderBy = (ThenOrderByAttribute)ThenOrderByProperty.GetCustomAttribute(typeof(ThenOrderByAttribute));
                    if (ThenOrderBy != null)
                    {
                        Type entityType = typeof(T);
                        ParameterExpression parameter = Expression.Parameter(entityType, "x");
                        Expression propertyAccess = Expression.Property(parameter, ThenOrderByProperty.Name);
                        LambdaExpression lambda = Expression.Lambda(propertyAccess, parameter);
                        Type[] methodTypeArgs = new[] { entityType, lambda.Body.Type };
                        if (ThenOrderBy.isDescending)
                        {
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "OrderByDescending", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }
                        else
                        {
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "OrderBy", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }

                    }
                }
            }
            #endregion

            #region DefaultOrderBy
            // Applied last, so when the other attributes are present this property is the least
            // significant sort key.
            if (DefaultOrderByProperty != null)
            {
                if (queryable.IsOrdered())
                {
                    var DefaultOrderBy = (DefaultOrderByAttribute)DefaultOrderByProperty.GetCustomAttribute(typeof(DefaultOrderByAttribute));
                    if (DefaultOrderBy != null)
                    {
                        Type entityType = typeof(T);
                        ParameterExpression parameter = Expression.Parameter(entityType, "x");
                        Expression propertyAccess = Expression.Property(parameter, DefaultOrderByProperty.Name);
                        LambdaExpression lambda = Expression.Lambda(propertyAccess, parameter);
                        Type[] methodTypeArgs = new[] { entityType, lambda.Body.Type };
                        if (DefaultOrderBy.isDescending)
                        {
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "ThenByDescending", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }
                        else
                        {
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "ThenBy", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }
                    }
                }
                else
                {
                    var DefaultOrderBy = (DefaultOrderByAttribute)DefaultOrderByProperty.GetCustomAttribute(typeof(DefaultOrderByAttribute));
                    if (DefaultOrderBy != null)
                    {
                        Type entityType = typeof(T);
                        ParameterExpression parameter = Expression.Parameter(entityType, "x");
                        Expression propertyAccess = Expression.Property(parameter, DefaultOrderByProperty.Name);
                        LambdaExpression lambda = Expression.Lambda(propertyAccess, parameter);
                        Type[] methodTypeArgs = new[] { entityType, lambda.Body.Type };
                        if (DefaultOrderBy.isDescending)
                        {
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "OrderByDescending", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }
                        else
                        {
                            MethodCallExpression resultExp = Expression.Call(typeof(Queryable), "OrderBy", methodTypeArgs,
                                                               queryable.Expression, lambda);
                            queryable = queryable.Provider.CreateQuery<T>(resultExp);
                        }

                    }
                }
            }
            #endregion

            // Returns the query unchanged when T has none of the three attributes.
            return queryable;
        }

        /// <summary>
        /// Load all Navigation Properties that have IncludeAttribute to Query<br/>
        /// [Include]<br/>
        /// public virtual ICollection<Business.Employee> member_add_on { get; set; }
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="originalQuery"></param>
        /// <returns></returns>
        public static IQueryable<T> LoadRelated<T>(this IQueryable<T> originalQuery) where T : class
        {
            // Starts from the identity function, so a type without [Include] properties returns
            // originalQuery untouched.
            Func<IQueryable<T>, IQueryable<T>> t = t1 => t1;
            foreach (PropertyInfo prop in typeof(T).GetProperties()
                     .Where(p => Attribute.IsDefined(p, typeof(IncludeAttribute))))
            {
                // Each iteration's lambda captures its own prop, because foreach variables are
                // fresh per iteration. Include by string name adds the navigation path, which is
                // resolved when EF Core translates the query.
                Func<IQueryable<T>, IQueryable<T>> t2 = f => f.Include(prop.Name);
                // Compose applies t first and t2 second, so the Include calls stack up in the
                // order GetProperties returns the properties.
                t = Compose(t, t2);
            }
            // The composed chain runs once here and only adds Include calls. No query executes.
            return t(originalQuery);
        }
        /// <summary>
        /// Returns a function that feeds arg through innerFunc and then through outerFunc.
        /// </summary>
        static Func<T, T> Compose<T>(Func<T, T> innerFunc, Func<T, T> outerFunc)
        {
            return arg => outerFunc(innerFunc(arg));
        }

        /// <summary>
        /// [Key]<br/>
        /// public Guid? master_id { get; set; }<br/>
        /// OR<br/>
        /// [Key]<br/>
        /// public int? categories_id { get; set; }<br/>
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="source"></param>
        /// <param name="pk"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static async Task<TEntity> GetByKey<TEntity>(this IQueryable<TEntity> source, Object pk) where TEntity : class
        {
            // The filter targets the first [Key] property. A type without one fails with
            // NOT_SUPPORT before pk is examined.
            PropertyInfo key = typeof(TEntity).GetProperties().FirstOrDefault(x => Attribute.IsDefined(x, typeof(KeyAttribute)));
            if (key == null)
                throw new Exception("NOT_SUPPORT");
            ParameterExpression parameter = Expression.Parameter(typeof(TEntity), "e");
            // pk must be non-null, because its runtime type name picks the branch. Only int and
            // Guid keys are handled, and any other type, such as long or string, throws
            // NOT_SUPPORT. The constant is typed int?, the shape of the nullable key shown in the
            // summary.
            if (pk.GetType().Name == "Int32")
            {
                Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(Expression.Property(parameter, key.Name), Expression.Convert(Expression.Constant(pk), typeof(int?))), parameter);
                // FirstOrDefaultAsync yields null when no row has that key.
                return await source.FirstOrDefaultAsync(filter);
            }
            else if (pk.GetType().Name == "Guid")
            {
                Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(Expression.Property(parameter, key.Name), Expression.Convert(Expression.Constant(pk), typeof(Guid?))), parameter);
                return await source.FirstOrDefaultAsync(filter);
            }
            else
            {
                throw new Exception("NOT_SUPPORT");
            }
        }

        /// <summary>
        /// Counts with a synchronous Count() and then fetches one page. page is 1-based: with
        /// row_count 45 and pageSize 10, page_count is ceil(4.5) = 5, and page 3 skips 20 rows and
        /// takes rows 21 to 30.
        /// </summary>
        public static async Task<PagedResult<T>> GetPaged<T>(this IQueryable<T> query,
                                                             int page, int pageSize) where T : class
        {
            var result = new PagedResult<T>
            {
                current_page = page,
                page_size = pageSize,
                row_count = query.Count()
            };

            // The cast to double makes the division fractional, so Ceiling rounds a partial last
            // page up. Integer division would give 45 / 10 = 4 and lose that page.
            var pageCount = (double)result.row_count / pageSize;
            result.page_count = (int)Math.Ceiling(pageCount);

            // Page 1 skips 0 rows. A page past page_count skips beyond the end and returns an
            // empty results list, while row_count and page_count still report the totals.
            var skip = (page - 1) * pageSize;
            // This overload adds no ordering, so row placement across pages follows whatever
            // ordering query already carries.
            result.results = await query.Skip(skip).Take(pageSize).ToListAsync();
            return result;
        }
        /// <summary>
        /// Pages the same way, then projects the page to U with ProjectTo after Skip and Take, so
        /// only U's columns are selected. U needs a parameterless constructor, and each of U's
        /// property names must exist on T.
        /// </summary>
        public static async Task<PagedResult<U>> GetPaged<T, U>(this IQueryable<T> query,
                                                         int page, int pageSize) where U : class
        {
            var result = new PagedResult<U>
            {
                current_page = page,
                page_size = pageSize,
                row_count = query.Count()
            };

            var pageCount = (double)result.row_count / pageSize;
            result.page_count = (int)Math.Ceiling(pageCount);

            var skip = (page - 1) * pageSize;
            result.results = await query.Skip(skip).Take(pageSize).ProjectTo<T, U>().ToListAsync();
            return result;
        }
        /// <summary>
        /// Orders by the named property before paging. The count ignores ordering, so it reports
        /// the same total as the unordered query.
        /// </summary>
        public static async Task<PagedResult<T>> GetPagedWithOrder<T>(this IQueryable<T> query,
                                                                    int page, int pageSize, string orderField, bool isDescending) where T : class
        {
            var result = new PagedResult<T>
            {
                current_page = page,
                page_size = pageSize,
                row_count = query.Count()
            };

            var pageCount = (double)result.row_count / pageSize;
            result.page_count = (int)Math.Ceiling(pageCount);

            var skip = (page - 1) * pageSize;
            // This is this class's string OrderBy, which throws ORDER_FIELD_NOT_FOUND for an
            // unknown name, after the count has already run.
            result.results = await query.OrderBy(orderField, isDescending).Skip(skip).Take(pageSize).ToListAsync();
            return result;

        }
        /// <summary>
        /// Orders and pages on T, then projects the page to U.
        /// </summary>
        public static async Task<PagedResult<U>> GetPagedWithOrder<T, U>(this IQueryable<T> query,
                                                                    int page, int pageSize, string orderField, bool isDescending) where U :class
        {
            var result = new PagedResult<U>
            {
                current_page = page,
                page_size = pageSize,
                row_count = query.Count()
            };

            var pageCount = (double)result.row_count / pageSize;
            result.page_count = (int)Math.Ceiling(pageCount);

            var skip = (page - 1) * pageSize;
            // Ordering happens before projection, so orderField must name a property of T, not of
            // U.
            result.results = await query.OrderBy(orderField, isDescending).Skip(skip).Take(pageSize).ProjectTo<T, U>().ToListAsync();
            return result;
        }
        /// <summary>
        /// Resolves orderByProperty with a public, case-sensitive lookup and throws
        /// ORDER_FIELD_NOT_FOUND when it is missing. It always emits OrderBy or OrderByDescending,
        /// which makes this key the primary sort rather than adding a secondary key.
        /// </summary>
        public static IQueryable<TEntity> OrderBy<TEntity>(this IQueryable<TEntity> source, string orderByProperty,
                                                          bool desc)
        {
            string command = desc ? "OrderByDescending" : "OrderBy";
            var type = typeof(TEntity);
            var property = type.GetProperty(orderByProperty);
            var parameter = Expression.Parameter(type, "p");
            if (property == null)
                throw new Exception("ORDER_FIELD_NOT_FOUND");
            var propertyAccess = Expression.MakeMemberAccess(parameter, property);
            var orderByExpression = Expression.Lambda(propertyAccess, parameter);
            // The type arguments are TEntity and the property's declared type. Quote wraps the
            // lambda so it is passed as an Expression<Func<TEntity, TKey>>, the parameter type
            // Queryable's ordering methods take.
            var resultExpression = Expression.Call(typeof(Queryable), command, new Type[] { type, property.PropertyType }, source.AsQueryable().Expression, Expression.Quote(orderByExpression));

            // The provider builds a new query around the call expression. Nothing runs until it is
            // enumerated.
            return source.AsQueryable().Provider.CreateQuery<TEntity>(resultExpression);
        }
        /// <summary>
        /// Builds e =&gt; new T { P1 = e.P1, P2 = e.P2, ... } over every public property of T, so
        /// the provider can translate the projection into a column list.
        /// </summary>
        public static IQueryable<T> ProjectTo<TEntity, T>(this IQueryable<TEntity> source)
        {
            var parameter = Expression.Parameter(typeof(TEntity), "e");

            // Each of T's property names must exist on TEntity as a property or field, otherwise
            // PropertyOrField throws while the query is being built. Each source member's type
            // must also fit T's property type for Bind to accept it.
            var mapColumns = typeof(T).GetProperties().Select(t => t.Name).ToList().Select(column => Expression.Bind(typeof(T).GetProperty(column), Expression.PropertyOrField(parameter, column)));
            // Expression.New(typeof(T)) requires T to have a parameterless constructor.
            var lambda = Expression.Lambda<Func<TEntity, T>>(Expression.MemberInit(Expression.New(typeof(T)), mapColumns), parameter);
            return source.Select(lambda);
        }
        /// <summary>
        /// Runs an Any query asking whether some row shares every string value held in filter's
        /// [Unique] properties. It returns false without querying when TEntity has no [Unique]
        /// property, and throws NOT_SUPPORT when it has some but none of them holds a string.
        /// </summary>
        public static bool IsDuplicate<TEntity>(this IQueryable<TEntity> source, TEntity filter, bool forUpdate = false)
        {
            ParameterExpression parameter = Expression.Parameter(typeof(TEntity), "p");
            var props = typeof(TEntity).GetProperties();
            List<PropertyInfo> props_filter = props.Where(x => Attribute.IsDefined(x, typeof(UniqueAttribute))).ToList();
            if (!props_filter.Any())
                return false;
            BinaryExpression filterExp = null;
            foreach (var prop in props_filter)
            {
                var valueToCheck = prop.GetValue(filter);
                // Only string values join the test, and a null or non-string [Unique] value is
                // ignored. Example: Code "A1" and Name "Box" give p.Code == "A1" & p.Name ==
                // "Box", so a row matching only one of them is not a duplicate.
                if (valueToCheck is string)
                {
                    if (filterExp == null)
                        filterExp = Expression.Equal(Expression.PropertyOrField(parameter, prop.Name), Expression.Constant(valueToCheck));
                    else
                        filterExp = Expression.And(filterExp, Expression.Equal(Expression.PropertyOrField(parameter, prop.Name), Expression.Constant(valueToCheck)));
                }
            }
            // For updates, rows with filter's own key are excluded, so the record being edited
            // does not count as its own duplicate. Each Guid or int [Key] value adds p.Key !=
            // value, while keys of other types or null keys add nothing.
            if (forUpdate)
            {
                var keys = props.Where(x => Attribute.IsDefined(x, typeof(KeyAttribute)));
                foreach (var prop in keys)
                {
                    var valueToCheck = prop.GetValue(filter);
                    if (valueToCheck?.GetType().Name == "Guid")
                    {
                        if (filterExp != null)
                            filterExp = Expression.And(filterExp, Expression.NotEqual(Expression.PropertyOrField(parameter, prop.Name), Expression.Convert(Expression.Constant(valueToCheck), typeof(Guid?))));
                    }
                    else if (valueToCheck?.GetType().Name == "Int32")
                    {
                        if (filterExp != null)
                            filterExp = Expression.And(filterExp, Expression.NotEqual(Expression.PropertyOrField(parameter, prop.Name), Expression.Convert(Expression.Constant(valueToCheck), typeof(int?))));
                    }
                }
            }
            // Expression.And on booleans is a logical AND, so every collected condition must hold
            // for Any to report a match.
            if (filterExp != null)
            {
                var filter1 = (Expression<Func<TEntity, bool>>)Expression.Lambda(filterExp, parameter);
                return source.Any(filter1);
            }
            else
            {
                throw new Exception("NOT_SUPPORT");
            }

        }
        /// <summary>
        /// Cuts locations into consecutive chunks of nSize, with the last one shorter. Example: 65
        /// items with nSize 30 give chunks of 30, 30 and 5. An empty list gives an empty result.
        /// </summary>
        public static List<List<T>> splitList<T>(List<T> locations, int nSize = 30)
        {
            var list = new List<List<T>>();

            for (int i = 0; i < locations.Count; i += nSize)
            {
                // Math.Min trims the final chunk to the remaining count. GetRange copies each
                // slice into a new list, so editing a chunk does not change locations.
                list.Add(locations.GetRange(i, Math.Min(nSize, locations.Count - i)));
            }

            return list;
        }
        /// <summary>
        /// Returns true when every public property of myObject's runtime type reads null, including
        /// a type with no properties, and stops at the first non-null value. A non-nullable
        /// value-type property such as int never reads null, so its presence alone makes the result
        /// false. An empty string counts as set.
        /// </summary>
        public static bool IsNullOrEmpty(object myObject)
        {
            // myObject must be non-null, since GetType is called on it first.
            foreach (PropertyInfo pi in myObject.GetType().GetProperties())
            {
                if (pi.GetValue(myObject) != null)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Adds the predicate only when condition is true, so optional filters can be chained
        /// without branching at the call site.
        /// </summary>
        public static IQueryable<TSource> WhereIf<TSource>(this IQueryable<TSource> source, bool condition, Expression<Func<TSource, bool>> predicate)
        {
            if (condition)
            {
                return source.Where(predicate);
            }
            else
            {
                return source;
            }
        }
        /// <summary>
        /// Builds p.A.Contains(s) | p.B.Contains(s) | ... over every [Search] property and applies
        /// it as a Where. Each [Search] property must be a string, because string.Contains is
        /// called on it. A type with no [Search] property throws NOT_SUPPORT.
        /// </summary>
        public static IQueryable<TEntity> Duplicate<TEntity>(this IQueryable<TEntity> source,string searchString)
        {

            ParameterExpression parameter = Expression.Parameter(typeof(TEntity), "p");
            var props_simple = typeof(TEntity).GetProperties().Where(x => Attribute.IsDefined(x, typeof(SearchAttribute)));
            Expression filter = null;
            MethodCallExpression filterMethodCallExp = null;
            bool first = true;
            foreach (var prop in props_simple)
            {
                if (first)
                {
                    // The first [Search] property starts the filter expression, and first is
                    // cleared whether or not Contains was found.
                    MethodInfo method = typeof(string).GetMethod("Contains", new[] { typeof(string) });

                    if (method != null)
                    {
                        // Convert gives the constant the static type string even when searchString
                        // is null. Constant(null) alone is typed object and would not fit
                        // Contains' string parameter.
                        filterMethodCallExp = Expression.Call(Expression.Property(parameter, prop.Name), method, Expression.Convert(Expression.Constant(searchString), typeof(string)));
                        filter = filterMethodCallExp;
                    }
                    first = false;
                }
                else
                {
                    MethodInfo method = typeof(string).GetMethod("Contains", new[] { typeof(string) });

                    if (filterMethodCallExp != null && method != null)
                    {
                        // Later properties are OR-ed on. Expression.Or on booleans is a logical
                        // OR, so a row passes if any [Search] column contains the text.
                        filter = Expression.Or(filter, Expression.Call(Expression.Property(parameter, prop.Name), method, Expression.Convert(Expression.Constant(searchString), typeof(string))));
                    }
                }
            }

            if (filter != null)
            {
                var filter1 = (Expression<Func<TEntity, bool>>)Expression.Lambda(filter, parameter);
                return source.Where(filter1);
            }
            else
            {
                throw new Exception("NOT_SUPPORT");
            }
        }
        /// <summary>
        /// Builds the same OR-of-Contains filter over [Search] properties as Duplicate and applies
        /// it as a Where. It throws NOT_SUPPORT when no [Search] property exists.
        /// </summary>
        public static IQueryable<TEntity> Search<TEntity>(this IQueryable<TEntity> source, string searchString)
        {
            ParameterExpression parameter = Expression.Parameter(typeof(TEntity), "p");
            var props_simple = typeof(TEntity).GetProperties().Where(x => Attribute.IsDefined(x, typeof(SearchAttribute)));
            Expression filter = null;
            MethodCallExpression filterMethodCallExp = null;
            bool first = true;
            foreach (var prop in props_simple)
            {
                if (first)
                {
                    MethodInfo method = typeof(string).GetMethod("Contains", new[] { typeof(string) });

                    if (method != null)
                    {
                        // The first property becomes the seed expression, and first is cleared
                        // only after that seed exists.
                        filterMethodCallExp = Expression.Call(Expression.Property(parameter, prop.Name), method, Expression.Convert(Expression.Constant(searchString), typeof(string)));
                        filter = filterMethodCallExp;
                        first = false;
                    }


                }
                else
                {
                    MethodInfo method = typeof(string).GetMethod("Contains", new[] { typeof(string) });

                    if (method != null)
                    {
                        if (filter == null)
                        {
                            filter = Expression.Or(filterMethodCallExp, Expression.Call(Expression.Property(parameter, prop.Name), method, Expression.Convert(Expression.Constant(searchString), typeof(string))));
                        }
                        else
                        {
                            filter = Expression.Or(filter, Expression.Call(Expression.Property(parameter, prop.Name), method, Expression.Convert(Expression.Constant(searchString), typeof(string))));
                        }
                    }
                }
            }

            // The combined expression is wrapped into a lambda over the shared parameter p, so
            // every Contains call refers to the same row.
            if (filter != null)
            {
                var filter1 = (Expression<Func<TEntity, bool>>)Expression.Lambda(filter, parameter);
                return source.Where(filter1);
            }
            else
            {
                throw new Exception("NOT_SUPPORT");
            }
        }
        /// <summary>
        /// Builds p.Column == v1 | p.Column == v2 | ..., so a row passes when its column equals any
        /// listed value. Example: ColumnName status_id with values [1, 3] gives p.status_id == 1 |
        /// p.status_id == 3. An empty list throws NOT_SUPPORT.
        /// </summary>
        public static IQueryable<TEntity> WhereOr<TEntity>(this IQueryable<TEntity> source, string ColumnName, List<int?> values)
        {

            ParameterExpression parameter = Expression.Parameter(typeof(TEntity), "p");
            // Expression.Property throws here if ColumnName is not a property of TEntity.
            MemberExpression left = Expression.Property(parameter, ColumnName);
            BinaryExpression filter = null;
            bool first = true;
            foreach (var value in values)
            {
                if (first)
                {
                    // Each constant is typed int?, the shape of a nullable int column. A null
                    // entry becomes a null int? constant compared with Equal.
                    filter = Expression.Equal(left, Expression.Convert(Expression.Constant(value), typeof(int?)));
                    first = false;
                }

                else
                {
                    filter = Expression.Or(filter, Expression.Equal(left, Expression.Convert(Expression.Constant(value), typeof(int?))));
                }
            }
            if (filter != null)
            {
                Expression<Func<TEntity, bool>> filter1 = (Expression<Func<TEntity, bool>>)Expression.Lambda(filter, parameter);
                return source.Where(filter1);
            }
            else
            {
                throw new Exception("NOT_SUPPORT");
            }
        }
        /// <summary>
        /// Turns a filled-in example object into filters. Each non-null property of condition adds
        /// one or two predicates, and each predicate is chained with its own Where, so all of them
        /// must hold. Values of types not handled below add nothing.
        /// </summary>
        public static IQueryable<TEntity> Search<TEntity>(this IQueryable<TEntity> source, TEntity condition)
        {
            List<Expression<Func<TEntity, bool>>> filters = new List<Expression<Func<TEntity, bool>>>();
            PropertyInfo[] props = typeof(TEntity).GetProperties();
            foreach (var prop in props)
            {
                // A fresh parameter per property keeps each lambda self-contained. Separate
                // lambdas are combined through Where, not merged into one body.
                ParameterExpression parameter = Expression.Parameter(typeof(TEntity), "p");

                var modelValue = prop.GetValue(condition);
                // A non-nullable value-type property (int, bool, DateTime) is never null here. It
                // always adds an equality filter with its current value, whether zero, false or
                // the default date.
                if (modelValue == null)
                    continue;
                else
                {
                    if (modelValue is string)
                    {
                        // An empty string means no filter for that property.
                        if (modelValue.ToString() != "")
                        {
                            // Names containing date_search use a small range syntax. The column
                            // compared is the name minus its last 7 characters, so
                            // created_date_search targets created_date. Other strings become a
                            // Contains filter on the property itself.
                            if (prop.Name.Contains("date_search"))
                            {
                                var val = modelValue.ToString();
                                // The >> form is date>>otherProperty. The trimmed column must be
                                // at or before the date, and the property named after >> must be
                                // at or after it, so the date falls inside the row's own range.
                                // The text after >> is used verbatim as a property name.
                                if (val != null && val.Contains(">>"))
                                {
                                    var d = modelValue.ToString()?.Split(">>");
                                    if (d != null && DateTime.TryParse(d[0], out DateTime fromDateTime))
                                    {
                                        DateTime? fromDate = fromDateTime;
                                        Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.LessThanOrEqual(Expression.Property(parameter, prop.Name.Substring(0, prop.Name.Length - 7)), Expression.Convert(Expression.Constant(fromDate), typeof(DateTime?))), parameter);
                                        filters.Add(filter);
                                        Expression<Func<TEntity, bool>> filter1 = Expression.Lambda<Func<TEntity, bool>>(Expression.GreaterThanOrEqual(Expression.Property(parameter, d[1]), Expression.Convert(Expression.Constant(fromDate), typeof(DateTime?))), parameter);
                                        filters.Add(filter1);
                                    }
                                }
                                else if (val != null && val.Contains("||"))
                                {
                                    // The || form is from||to. Each side that parses adds its own
                                    // bound on the trimmed column, and a side that fails to parse
                                    // leaves that end of the range open.
                                    var d = modelValue.ToString()?.Split("||");
                                    if (d != null && DateTime.TryParse(d[0], out DateTime fromDateTime))
                                    {
                                        DateTime? fromDate = fromDateTime;
                                        Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.GreaterThanOrEqual(Expression.Property(parameter, prop.Name.Substring(0, prop.Name.Length - 7)), Expression.Convert(Expression.Constant(fromDate), typeof(DateTime?))), parameter);
                                        filters.Add(filter);
                                    }
                                    if (d != null && DateTime.TryParse(d[1], out DateTime toDateTime))
                                    {
                                        DateTime? toDate = toDateTime;
                                        Expression<Func<TEntity, bool>> filter1 = Expression.Lambda<Func<TEntity, bool>>(Expression.LessThanOrEqual(Expression.Property(parameter, prop.Name.Substring(0, prop.Name.Length - 7)), Expression.Convert(Expression.Constant(toDate), typeof(DateTime?))), parameter);
                                        filters.Add(filter1);
                                    }
                                }
                                else if (val != null && val.StartsWith(">="))
                                {
                                    if (DateTime.TryParse(val.Substring(2), out DateTime fromDateTime))
                                    {
                                        DateTime? fromDate = fromDateTime;
                                        Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.GreaterThanOrEqual(Expression.Property(parameter, prop.Name.Substring(0, prop.Name.Length - 7)), Expression.Convert(Expression.Constant(fromDate), typeof(DateTime?))), parameter);
                                        filters.Add(filter);
                                    }

                                }
                                else if (val != null && val.StartsWith("<="))
                                {
                                    if (DateTime.TryParse(val.Substring(2), out DateTime toDateTime))
                                    {
                                        DateTime? toDate = toDateTime;
                                        Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.LessThanOrEqual(Expression.Property(parameter, prop.Name.Substring(0, prop.Name.Length - 7)), Expression.Convert(Expression.Constant(toDate), typeof(DateTime?))), parameter);
                                        filters.Add(filter);
                                    }
                                }
                                else
                                {
                                    // When no range syntax matches, the value is matched as text
                                    // against the date_search property itself.
                                    MethodInfo method = typeof(string).GetMethod("Contains", new[] { typeof(string) });

                                    if (method != null)
                                    {
                                        Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.Call(Expression.Property(parameter, prop.Name), method, Expression.Constant(modelValue)), parameter);
                                        filters.Add(filter);
                                    }
                                }
                            }
                            else
                            {
                                MethodInfo method = typeof(string).GetMethod("Contains", new[] { typeof(string) });

                                if (method != null)
                                {
                                    // Constant takes its type from the non-null value, string
                                    // here, so it fits Contains without a Convert.
                                    Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.Call(Expression.Property(parameter, prop.Name), method, Expression.Constant(modelValue)), parameter);
                                    filters.Add(filter);
                                }
                            }
                        }
                    }
                    else if (modelValue.GetType().Name == "Guid")
                    {
                        // Equality branches pick the nullable type to convert to from the value's
                        // runtime short name, so a Guid value is compared as Guid?. Decimal,
                        // Double and enum values match none of these branches and add no filter.
                        Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(Expression.Property(parameter, prop.Name), Expression.Convert(Expression.Constant(modelValue), typeof(Guid?))), parameter);
                        filters.Add(filter);
                    }
                    else if (modelValue.GetType().Name == "DateTime")
                    {
                        Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(Expression.Property(parameter, prop.Name), Expression.Convert(Expression.Constant(modelValue), typeof(DateTime?))), parameter);
                        filters.Add(filter);
                    }
                    else if (modelValue.GetType().Name == "Int16")
                    {
                        Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(Expression.Property(parameter, prop.Name), Expression.Convert(Expression.Constant(modelValue), typeof(short?))), parameter);
                        filters.Add(filter);
                    }
                    else if (modelValue.GetType().Name == "Int32")
                    {
                        Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(Expression.Property(parameter, prop.Name), Expression.Convert(Expression.Constant(modelValue), typeof(int?))), parameter);
                        filters.Add(filter);
                    }
                    else if (modelValue.GetType().Name == "Int64")
                    {
                        Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(Expression.Property(parameter, prop.Name), Expression.Convert(Expression.Constant(modelValue), typeof(long?))), parameter);
                        filters.Add(filter);
                    }
                    else if (modelValue.GetType().Name == "Boolean")
                    {
                        Expression<Func<TEntity, bool>> filter = Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(Expression.Property(parameter, prop.Name), Expression.Convert(Expression.Constant(modelValue), typeof(bool?))), parameter);
                        filters.Add(filter);
                    }
                }
            }


            // Aggregate starts from source and wraps one Where per predicate, so the filters
            // combine as AND. With no predicates the source comes back as is.
            return filters.Aggregate(source, (s, c) => s.Where(c));
        }
        #endregion
    }
}
