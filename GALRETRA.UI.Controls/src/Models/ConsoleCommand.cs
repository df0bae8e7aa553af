/*
 * Parses one console line into words and runs the command named by the first word. TryCommand
 * checks that name against ConsoleCommandType and the caller's LoginInfo.UserType against the
 * command's CommandPowerAttribute. It then dispatches to a DataCoach dump, to TryView for a view's
 * DataContext, to opening the program folder, or to TryAccount for account checks. Every path
 * reports through the returned bool and the out text, and exceptions thrown inside the dispatch
 * become failures that carry their message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 控制台命令：首个词为命令，其后为参数，以空格分隔
    /// </summary>
    public class ConsoleCommand
    {
        private readonly string[] args;

        public ConsoleCommand(string commandText)
        {
            // A null line becomes an empty one, and repeated spaces leave no empty words: "view
            // Main  Items" gives three words.
            args = (commandText ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary> 全部命令，按声明顺序 </summary>
        public static List<ConsoleCommandType> ConsoleCommandTypes { get; } = EnumExtend.GetEnumValues<ConsoleCommandType>();

        /// <summary>
        /// Runs the command. On success result holds the output to save, or is empty; on failure
        /// it holds the message.
        /// </summary>
        public bool TryCommand(out string result)
        {
            // With no words, or a first word that names no command, the whole line is echoed back
            // in the error.
            if (args.Length == 0 || !Enum.TryParse(args[0], out ConsoleCommandType commandType))
            {
                result = $"命令 [{string.Join(" ", args)}] 不存在";
                return false;
            }

            // A command without the attribute is open to every user type.
            var power = commandType.GetAttribute<CommandPowerAttribute>();
            if (power != null && !power.UserTypes.Contains(LoginInfo.UserType))
            {
                result = $"无权限执行命令 [{commandType}]";
                return false;
            }

            try
            {
                switch (commandType)
                {
                    case ConsoleCommandType.coach:
                        // The second word is optional; when it is missing, GetDatas receives null.
                        result = DataCoach.Instance.GetDatas(args.ElementAtOrDefault(1));
                        return true;
                    case ConsoleCommandType.coachTypeList:
                        // Lists each type DataCoach holds as "full type name, assembly name" in
                        // indented JSON.
                        result = DataCoach.Instance.GetTypes().Select(i => $"{i.FullName}, {i.Assembly.GetName().Name}").ToJson(Formatting.Indented);
                        return true;
                    case ConsoleCommandType.view:
                        return TryView(out result);
                    case ConsoleCommandType.opendic:
                        // Opens the program's base folder in the shell; there is no output to
                        // save.
                        Process.Start(AppDomain.CurrentDomain.BaseDirectory);
                        result = string.Empty;
                        return true;
                    // Both account commands share TryAccount: checkpasswd takes an account and a
                    // password, datasync takes only an account.
                    case ConsoleCommandType.checkpasswd:
                    case ConsoleCommandType.datasync:
                        return TryAccount(commandType, out result);
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
                return false;
            }

            // A command that parses but has no case above returns its description as the usage
            // text.
            result = commandType.GetDescription();
            return false;
        }

        private bool TryAccount(ConsoleCommandType commandType, out string result)
        {
            // The word count includes the command itself: "checkpasswd 1001 pwd" needs 3 words,
            // and "datasync 1001" needs 2.
            var count = commandType == ConsoleCommandType.checkpasswd ? 3 : 2;
            if (args.Length < count || !int.TryParse(args[1], out int accountID))
            {
                result = commandType.GetDescription();
                return false;
            }

            var account = DataCoach.Instance.GetAccount(accountID);
            if (account == null)
            {
                result = $"机构 [{args[1]}] 不存在";
                return false;
            }

            // Only the ID, desk code and type are copied from the known account; the password is
            // added just for checkpasswd.
            var userAccount = new UserAccount
            {
                AccountID = account.AccountID,
                AccountDeskCode = account.AccountDeskCode,
                AccountType = account.AccountType
            };
            if (commandType == ConsoleCommandType.checkpasswd)
            {
                userAccount.AccountPwd = args[2];
                HttpChannel.CheckPwdCsrAccount(userAccount);
            }
            else
            {
                HttpChannel.DataSynCsrAccount(userAccount);
            }
            // The HttpChannel calls are not awaited here, so success only means the request was
            // sent.
            result = string.Empty;
            return true;
        }

        private bool TryView(out string result)
        {
            if (args.Length < 2)
            {
                result = ConsoleCommandType.view.GetDescription();
                return false;
            }

            // The second word names an open view; a view that is not open is reported as such.
            var view = MenuManager.Instance.GetView(args[1]);
            if (view == null)
            {
                result = $"界面 [{args[1]}] 未打开";
                return false;
            }

            object data = view.DataContext;
            // An optional third word names a public property of the DataContext, read by
            // reflection; for example, "view Main Items" serialises only Items.
            if (args.Length > 2)
            {
                var property = data?.GetType().GetProperty(args[2]);
                if (property == null)
                {
                    result = $"属性 [{args[2]}] 不存在";
                    return false;
                }
                data = property.GetValue(data);
            }
            result = data.ToJson(Formatting.Indented);
            return true;
        }
    }
}
