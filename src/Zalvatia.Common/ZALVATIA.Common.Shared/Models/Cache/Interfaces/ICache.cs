/*
 * Contract for a keyed store of reference-type items whose entries can age out.
 */
using System;

namespace ZALVATIA.Common.Shared.Models.Cache.Interfaces
{
    public interface ICache<T> where T : class
    {
        void SetRetentionTime(TimeSpan retention);

        void Add(string key, T item);

        T Get(string key);
    }
}
