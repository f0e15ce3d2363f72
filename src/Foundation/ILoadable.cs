/*
 * Declares something loaded and unloaded on request. It reports its LoadingState, holds its asset
 * configs and resource holder, and takes a settable callback for when its asset map finishes
 * loading.
 */
using System;

namespace RENNOTIA.Foundation {
    public interface ILoadable {
        void Load();
        void Unload();
        LoadingState loadingState { get; }
        Action doneLoadingAssetMapCallBack { get; set; }
        ResourceHolder resourceHolder { get; }
        PhantomArrayList<AssetConfig> assetConfigs { get; }
    }
}
