/*
 * Declares the platform services that shared code calls into: service manager access, badge count,
 * cookies, version strings, keyboard, calling, push notification registration and helpers that
 * await tasks.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using CalveTix.Models.CustomModels;
using CalveTix.GALLALIA.Interfaces;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Collections.Generic;

namespace CalveTix.GALLALIA.Helpers
{
    public interface IOSHelper
    {
        Task<IServiceManager> GetServiceManager();

        void SetBadgeNumber(int number);

        void ClearCookies();

        string GetVersion();

        string GetOSVersion();

        void HideKeyboard();

        bool CallAvailable();

        void RegisterForRemoteNotifications();

        /// <summary>
        /// A shared result holder that any caller can read or replace.
        /// </summary>
        AsyncResults MyResults { get; set; }

        void UnregisterForRemoteNotifications();

        /// <summary>
        /// Each Generic variant takes one or more tasks and returns an Object, so callers must cast
        /// it to the type the implementation produces.
        /// </summary>
        Task<Object> GenericAsync<T>(AsyncParameter<T> asyncParameter);
        
        Task<Object> GenericAsyncSingle<T1>(Task<T1> task);
        
        Task<Object> GenericAsyncSingleParam<T1>(Task<T1> task, Object paramater);

        Task<Object> GenericAsyncMulitpleArray<T1>(List<Task<T1>> task);

        Task<Object> GenericAsyncMulitple<T1, T2>(Task<T1> task1, Task<T2> task2);

        Task<Object> GenericAsyncMulitple3<T1, T2, T3>(Task<T1> task1, Task<T2> task2, Task<T3> task3);

        Task<Object> GenericAsyncMulitple4<T1, T2, T3, T4>(Task<T1> task1, Task<T2> task2, Task<T3> task3, Task<T4> task4);

        Task<Object> GenericAsyncMulitple9<T1, T2, T3, T4, T5, T6, T7, T8, T9>(Task<T1> task1, Task<T2> task2, Task<T3> task3, Task<T4> task4, Task<T5> task5, Task<T6> task6, Task<T7> task7, Task<T8> task8, Task<T9> task9);
        
        /// <summary>
        /// When taskName is omitted, CallerMemberName fills it with the calling member's name. The
        /// delay defaults to one second and taskAction is optional.
        /// </summary>
        Task GeneralForgetAndRunAsync([CallerMemberName] string taskName = null, int delayInSeconds = 1, CancellationToken cancellationToken = default, Action taskAction = null);
    }
}
