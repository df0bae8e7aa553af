namespace GALRETRA.UI.Controls;

using DotNetty.ProCli;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
/// <summary>
/// Detail window for one borrowing batch. The batch key is the string stored in the calling
/// control's Tag.
/// </summary>
public class APBatchOrderViewModel : BaseViewModel
{
    private ObservableCollection<APBaskOrderDetailEx> _radedata;
    /// <summary>
    /// 约券批次详情
    /// </summary>
    public ObservableCollection<APBaskOrderDetailEx> RadeData
    {
        get => _radedata;
        set => Set(() => RadeData, ref _radedata, value);
    }
    public ICommand CloseCommand { get; }
    /// <summary>
    /// window基类
    /// </summary>
    private readonly WindowBase owner;
    public APBatchOrderViewModel(WindowBase owner)
    {
        this.owner = owner;
        CloseCommand = new DelegateCommand<object>(OnClose);
        // The cast throws when Tag does not hold a string, so the caller must set Tag to the batch
        // token before opening.
        string token = (string)owner.Caller.Tag;
        List<APBaskOrderDetailEx> data = ((DataAdapter)AppointCenter.Instance).Get<APBaskOrderDetailEx>(token);
        if (!data.IsNullOrEmpty<APBaskOrderDetailEx>())
        {
            // The title comes from the first detail row only. All rows of a batch are taken to
            // share its order ID and time.
            foreach (var item in data)
            {
                owner.Title = item.OrderId + " " + item.OrderTime + " 约券详情";
                break;
            }
            RadeData = new ObservableCollection<APBaskOrderDetailEx>(data);
        }
    }

    private void OnClose(object obj)
    {
        owner.Close();
    }
}
