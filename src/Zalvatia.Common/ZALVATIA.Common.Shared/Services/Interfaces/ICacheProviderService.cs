/*
 * Declares access to an ICache by item type, with an overload that also supplies a retention.
 */
using System;
using ZALVATIA.Common.Shared.Models.Cache.Interfaces;

namespace ZALVATIA.Common.Shared.Services.Interfaces
{
    public interface ICacheProviderService
    {
        ICache<T> GetCache<T>() where T : class;

        ICache<T> GetCache<T>(TimeSpan retention) where T : class;
    }
}
