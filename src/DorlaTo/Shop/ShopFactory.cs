/*
 * Creates the two shop hosts, a ShopModule and a ShopBookDetailModule, on first request and caches
 * each one. Later requests get that same instance until it is removed. The Remove methods and
 * Dispose only clear the cached references, so the next Create call builds a new host.
 */
using System;

using DorlaTo.Common.ICore;

namespace DorlaTo.Shop
{
    public class ShopFactory:IObjectFactory,IDisposable
    {
        private DorlaTo.Platform.ICore.IHost _shopHost;
        private DorlaTo.Platform.ICore.IHost _shopBookDetailHost;
        public DorlaTo.Platform.ICore.IHost CreateShopHost()
        {
            if (_shopHost == null)
            {
                _shopHost = new Shop.Module.ShopModule();
            }
            return _shopHost;
        }
        public void RemoveShopHost()
        {
            _shopHost = null;
        }
        public DorlaTo.Platform.ICore.IHost CreateShopBookDetailHost()
        {
            if (_shopBookDetailHost == null)
            {
                _shopBookDetailHost = new Module.ShopBookDetailModule();
            }
            return _shopBookDetailHost;
        }
        public void RemoveShopBookDetailHost()
        {
            _shopBookDetailHost = null;
        }
        public void Dispose()
        {
            // Only the references are dropped here; the hosts themselves are not disposed by this
            // method.
            RemoveShopBookDetailHost();
            RemoveShopHost();
        }
    }
}
