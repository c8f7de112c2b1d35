// このLocalizerInterfaceを実装し
// 各オブジェクトにスクリプトを持たせる。
using UnityEngine.EventSystems;

namespace AutoLocalization
{

    /// <summary>
    /// Extending IEventSystemHandler lets Unity's ExecuteEvents dispatch UpdateUI to each
    /// implementing component.
    /// </summary>
    public interface LocalizerInterface : IEventSystemHandler
    {
        // 言語に応じて内容を更新する
        void UpdateUI();
    }
}
