namespace GALRETRA.UI.Controls;

using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using System.Collections.ObjectModel;
using System.Windows.Input;
/// <summary>
/// The details of one borrowing batch, shown beside the import and filled by the constructor in
/// APBatchOrderViewModel.cs. The batch key is the string stored in the calling control's Tag.
/// </summary>
public partial class APBatchOrderViewModel : BaseViewModel
{
    private ObservableCollection<BasketOrderInfoEx> _radedata;
    /// <summary>
    /// 约券批次详情
    /// </summary>
    public ObservableCollection<BasketOrderInfoEx> RadeData
    {
        get => _radedata;
        set => Set(() => RadeData, ref _radedata, value);
    }
    public ICommand CloseCommand { get; }

    private void OnClose(object obj)
    {
        window.Close();
    }
}
