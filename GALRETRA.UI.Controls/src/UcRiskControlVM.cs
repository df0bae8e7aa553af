/*
 * Holds the security, option, future and global risk-control view models, plus a selected tab
 * index. The constructor creates the four child view models on a thread-pool task, so each
 * property is null until that task assigns it, which can happen after the constructor has
 * returned.
 */
namespace GALRETRA.UI.Controls
{
    using CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using System;
    using System.Threading.Tasks;
    using System.Windows;
    
    public class UcRiskControlVM : BaseViewModel
    {
        public UcRiskControlVM()
        {
            // Construction runs off the calling thread, and the constructor returns before the
            // children exist. An exception from any child constructor is logged and skips the
            // remaining assignments. For example, a failing RiskControlOptionVM leaves the Option,
            // Future and Global properties null while Security stays set.
            Task.Run(() => {
                try
                {
                    RiskControlSecurityVM = new RiskControlSecurityVM();
                    RiskControlOptionVM = new RiskControlOptionVM();
                    RiskControlFutureVM = new RiskControlFutureVM();
                    RiskControlGlobalVM = new RiskControlGlobalVM();
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex);
                }
            });
        }

        RiskControlFutureVM riskControlFutureVM;
        public RiskControlFutureVM RiskControlFutureVM
        {
            get { return riskControlFutureVM; }
            set { Set(() => RiskControlFutureVM, ref riskControlFutureVM, value); }
        }

        RiskControlOptionVM riskControlOptionVM;
        public RiskControlOptionVM RiskControlOptionVM
        {
            get { return riskControlOptionVM; }
            set { Set(() => RiskControlOptionVM, ref riskControlOptionVM, value); }
        }

        RiskControlSecurityVM riskControlSecurityVM;
        public RiskControlSecurityVM RiskControlSecurityVM
        {
            get { return riskControlSecurityVM; }
            set { Set(() => RiskControlSecurityVM, ref riskControlSecurityVM, value); }
        }

        int tabSelectIndex;
        public int TabSelectIndex
        {
            get { return tabSelectIndex; }
            set { Set(() => TabSelectIndex, ref tabSelectIndex, value); }
        }

        RiskControlGlobalVM riskControlGlobalVM;
        public RiskControlGlobalVM RiskControlGlobalVM
        {
            get 
            {
                return riskControlGlobalVM; 
            }
            set { Set(() => RiskControlGlobalVM, ref riskControlGlobalVM, value); }
        }

    }
}
