/*
 * Turns the event-based asynchronous operations of the MobileServices_2_2 service client into
 * Task-returning extension methods that callers can await. Each wrapper creates a
 * TaskCompletionSource, attaches a handler to the matching Completed event on the client, then
 * starts the operation and passes that TaskCompletionSource as the user state object. When the
 * client raises the event, the handler passes the event args to TransferCompletion.
 * TransferCompletion ignores events that belong to other calls and, for the call's own event,
 * faults, cancels or completes the task. The value of each task is the whole completed event args
 * object for its operation, so all parsing of results is left to the callers.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.ComponentModel;
using CalveTix.Droid.AppService;

namespace CalveTix.Droid.DataAccess
{
    /// <summary>
    /// The class is static so that its methods can be extension methods on the client. It declares
    /// no fields, so the only state involved is the client's event handler lists and the
    /// TaskCompletionSource of each call. A top-level class with no access modifier is internal, so
    /// only code in this assembly sees these wrappers.
    /// </summary>
    static class AppServiceExtension
    {
        /// <summary>
        /// Completes a wrapper's task from one completed event, and only when that event belongs to
        /// the call that owns taskCompletionSource. The outcome is chosen in a fixed order: Error
        /// first, then Cancelled, then success. If the event args carry both an error and the
        /// cancelled flag, the task faults rather than being cancelled. getResult is a delegate so
        /// that it runs only on the success path; every wrapper here passes one that returns the
        /// event args unchanged. Example: calls A and B start on one client, and B's event runs A's
        /// handler too. The reference check in A's handler sees B's source and returns, so only B's
        /// task completes.
        /// </summary>
        private static void TransferCompletion<T>(TaskCompletionSource<T> taskCompletionSource, AsyncCompletedEventArgs eventArgs, Func<T> getResult)
        {
            // Each call passes its own task source as the user state. The client is shared, so a
            // completion of another call of the same operation reaches this handler too, and is
            // skipped.
            if (!ReferenceEquals(eventArgs.UserState, taskCompletionSource))
                return;

            // A non-null Error faults the task. Awaiting the task rethrows that same exception,
            // and Task.Exception holds it wrapped in an AggregateException.
            if(eventArgs.Error != null)
            {
                // TrySetException is used rather than SetException. If this source is already
                // completed, the call returns false instead of throwing, so a second event for the
                // same call does nothing and cannot throw out of the client's event dispatch.
                taskCompletionSource.TrySetException(eventArgs.Error);
            } else if (eventArgs.Cancelled){
                // The task moves to the Canceled state. Awaiting it throws TaskCanceledException,
                // which callers can catch as OperationCanceledException. Task.Exception stays
                // null.
                taskCompletionSource.TrySetCanceled();
            } else
            {
                // Reached only when there is no error and no cancellation. The sources are created
                // without TaskCreationOptions.RunContinuationsAsynchronously, so continuations of
                // the task may run inline on the thread that raises the completed event.
                taskCompletionSource.TrySetResult(getResult());
            }

        }

        //Server

        public static Task<GetScreenTimeoutCompletedEventArgs> GetScreenTimeoutAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetScreenTimeoutAsync
        {
            // Takes only the authorisation requirements. The source is created before the handler
            // so that the lambda can capture it. The same object is later sent as the user state,
            // and TransferCompletion compares against it.
            var taskCompletionSource = new TaskCompletionSource<GetScreenTimeoutCompletedEventArgs>();
            // The handler is attached before the operation starts. A completion raised while
            // GetScreenTimeoutAsync is still running therefore already has a handler to receive
            // it.
            client.GetScreenTimeoutCompleted += (sender, eventArgs) =>
            {
                // The task's value is the whole event args object, not an unpacked result, so
                // callers read .Result and any other fields themselves. TransferCompletion skips
                // completions of other calls of this operation on the same client, told apart by
                // their user state.
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The last argument is the user state. The client returns it in eventArgs.UserState,
            // and the check in TransferCompletion compares that returned reference with this
            // call's source.
            client.GetScreenTimeoutAsync(authorisationRequirements, taskCompletionSource);
            // The handler above is the only code that completes this task. The task stays pending
            // until the client raises GetScreenTimeoutCompleted with this source as the user
            // state.
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Takes only the authorisation requirements. The task yields the whole
        /// GetMaximumMultiSelectCompletedEventArgs, and the caller reads whatever it needs from
        /// that object.
        /// </summary>
        public static Task<GetMaximumMultiSelectCompletedEventArgs> GetMaximumMultiSelectAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetMaximumMultiSelectAsync
        {
            // One source per call. Two concurrent calls get two different objects, and the
            // reference check keeps their completions apart.
            var taskCompletionSource = new TaskCompletionSource<GetMaximumMultiSelectCompletedEventArgs>();
            // Shares the client's GetMaximumMultiSelectCompleted event with any other pending call
            // of this operation on the same client; the user state picks out this call's completion.
            client.GetMaximumMultiSelectCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Follows the same order as every wrapper here: the handler is attached first, then
            // the request starts with the source as its final argument.
            client.GetMaximumMultiSelectAsync(authorisationRequirements, taskCompletionSource);
            // If GetMaximumMultiSelectAsync throws while starting, the exception leaves this
            // method directly. Only failures that the client reports through the event reach the
            // task.
            return taskCompletionSource.Task;
        }

        // Security
        public static Task<AuthoriseUserCompletedEventArgs> AuthoriseUserAsyncTask(this MobileServices_2_2 client,
           string azureToken, string email, AuthorisationAuditData authorisationAuditData, string notificationToken) //AuthoriseUserAsync
        {
            // The only wrapper here with no AuthorisationRequirements parameter. The Azure token,
            // email, audit data and notification token go to AuthoriseUserAsync in the order
            // received, followed by the source.
            var taskCompletionSource = new TaskCompletionSource<AuthoriseUserCompletedEventArgs>();
            // Only the completion of this AuthoriseUser call ends this task, as TransferCompletion
            // checks the user state.
            client.AuthoriseUserCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Three of the four arguments are strings, so the compiler does not catch a swap
            // between the two tokens or the email. Their order here must match the client method.
            client.AuthoriseUserAsync(azureToken, email, authorisationAuditData, notificationToken, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Sends the notification token with the requirements. The task yields the event args
        /// whether or not the server response reports success inside them; only Error or Cancelled
        /// change the task's state.
        /// </summary>
        public static Task<UpdateNotificationTokenCompletedEventArgs> UpdateNotificationTokenAsyncTask(this MobileServices_2_2 client,
            string notificationToken, AuthorisationRequirements authorisationRequirements) //UpdateNotificationTokenAsync
        {
            var taskCompletionSource = new TaskCompletionSource<UpdateNotificationTokenCompletedEventArgs>();
            // The event subscribed to and the method started below must belong to the same
            // operation. If another operation's method were started, no event would ever carry
            // this source, and the task would stay pending.
            client.UpdateNotificationTokenCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The token comes before the requirements, in the same order as the wrapper's own
            // parameters.
            client.UpdateNotificationTokenAsync(notificationToken, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Sends the audit data and the requirements, in the same order, to
        /// ValidateAuthorisationAsync.
        /// </summary>
        public static Task<ValidateAuthorisationCompletedEventArgs> ValidateAuthorisationAsyncTask(this MobileServices_2_2 client, AuthorisationAuditData authorisationAuditData, 
            AuthorisationRequirements authorisationRequirements) //ValidateAuthorisationAsync
        {
            var taskCompletionSource = new TaskCompletionSource<ValidateAuthorisationCompletedEventArgs>();
            client.ValidateAuthorisationCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The source goes last, as the user state, like in every other wrapper in this class.
            client.ValidateAuthorisationAsync(authorisationAuditData, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //Patient
        public static Task<GetPatientCompletedEventArgs> GetPatientAsyncTask(this MobileServices_2_2 client,
           string domain, string patientId,
           AuthorisationRequirements authorisationRequirements) //GetPatientAsync
        {
            // Fetches one patient by domain and patient id. Both are strings, so only the order in
            // the call below, domain before patientId, keeps them apart. Swapped arguments would
            // compile and send the wrong values.
            var taskCompletionSource = new TaskCompletionSource<GetPatientCompletedEventArgs>();
            client.GetPatientCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Order sent: domain, patient id, requirements, then the source.
            client.GetPatientAsync(domain, patientId, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Has the same parameters and forwarding as GetPatientAsyncTask, but it starts
        /// SearchForPatientAsync and waits on SearchForPatientCompleted. Because each operation has
        /// its own event, a GetPatient completion never reaches this handler.
        /// </summary>
        public static Task<SearchForPatientCompletedEventArgs> SearchForPatientAsyncTask(this MobileServices_2_2 client,
           string domain, string patientId,
           AuthorisationRequirements authorisationRequirements) //SearchForPatientAsync
        {
            var taskCompletionSource = new TaskCompletionSource<SearchForPatientCompletedEventArgs>();
            client.SearchForPatientCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // domain comes first here too; patientId is the search value sent to the service.
            client.SearchForPatientAsync(domain, patientId, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The Simple variant of the patient search. The forwarding is identical; only the
        /// operation, its event and the event args type differ.
        /// </summary>
        public static Task<SearchForPatientSimpleCompletedEventArgs> SearchForPatientSimpleAsyncTask(this MobileServices_2_2 client,
           string domain, string patientId,
           AuthorisationRequirements authorisationRequirements) //SearchForPatientSimpleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<SearchForPatientSimpleCompletedEventArgs>();
            client.SearchForPatientSimpleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Handler first, then the call, so the SearchForPatientSimpleCompleted event for this
            // request always finds a handler attached.
            client.SearchForPatientSimpleAsync(domain, patientId, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Fetches one page of patients for a ward code. page goes to the service as given; this
        /// code neither checks it nor adjusts it.
        /// </summary>
        public static Task<GetPatientsByWardCompletedEventArgs> GetPatientsByWardAsyncTask(this MobileServices_2_2 client,
            string wardCode, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsByWardAsync
        {
            // Each page request has its own source. Loading pages 1 and 2 at once on one client
            // gives two tasks, and each completes only from its own event.
            var taskCompletionSource = new TaskCompletionSource<GetPatientsByWardCompletedEventArgs>();
            client.GetPatientsByWardCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Order sent: ward code, page, requirements, then the source as the user state.
            client.GetPatientsByWardAsync(wardCode, page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The Simple variant of the single-ward query. The same three parameters are forwarded in
        /// the same order.
        /// </summary>
        public static Task<GetPatientsByWardSimpleCompletedEventArgs> GetPatientsByWardSimpleAsyncTask(this MobileServices_2_2 client,
            string wardCode, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsByWardSimpleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientsByWardSimpleCompletedEventArgs>();
            client.GetPatientsByWardSimpleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts GetPatientsByWardSimpleAsync with the source as the final argument.
            client.GetPatientsByWardSimpleAsync(wardCode, page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Takes a List of ward codes, but the client method takes an array. The list is copied
        /// with ToArray when the call starts, so later changes to the list do not change the array
        /// given to the client.
        /// </summary>
        public static Task<GetPatientsByWardMultipleCompletedEventArgs> GetPatientsByWardMultipleAsyncTask(this MobileServices_2_2 client,
            List<string> wardCodes, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsByWardMultipleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientsByWardMultipleCompletedEventArgs>();
            client.GetPatientsByWardMultipleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // If wardCodes is null, this line throws NullReferenceException after the handler is
            // attached but before any request starts. The exception comes from this method, not
            // through the task. An empty list becomes an empty array and is sent as it is.
            client.GetPatientsByWardMultipleAsync(wardCodes.ToArray(), page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The Multiple-and-Simple ward query. It converts the list with ToArray, the same way as
        /// GetPatientsByWardMultipleAsyncTask.
        /// </summary>
        public static Task<GetPatientsByWardMultipleSimpleCompletedEventArgs> GetPatientsByWardMultipleSimpleAsyncTask(this MobileServices_2_2 client,
            List<string> wardCodes, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsByWardMultipleSimpleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientsByWardMultipleSimpleCompletedEventArgs>();
            client.GetPatientsByWardMultipleSimpleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The array copy, page and requirements are forwarded in that order, then the source.
            client.GetPatientsByWardMultipleSimpleAsync(wardCodes.ToArray(), page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Fetches one page of patients for a single clinician code.
        /// </summary>
        public static Task<GetPatientsByClinicianCompletedEventArgs> GetPatientsByClinicianAsyncTask(this MobileServices_2_2 client,
            string clinicianCode, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsByClinicianAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientsByClinicianCompletedEventArgs>();
            client.GetPatientsByClinicianCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Order sent: clinician code, page, requirements, then the source.
            client.GetPatientsByClinicianAsync(clinicianCode, page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The parameter is named clinicianCode in the singular, but it is a list of codes. It is
        /// copied to an array for GetPatientsByClinicianMultipleAsync.
        /// </summary>
        public static Task<GetPatientsByClinicianMultipleCompletedEventArgs> GetPatientsByClinicianMultipleAsyncTask(this MobileServices_2_2 client,
            List<string> clinicianCode, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsByClinicianMultipleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientsByClinicianMultipleCompletedEventArgs>();
            client.GetPatientsByClinicianMultipleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // A null list throws here before the request is sent. The wrapper then returns
            // nothing, and the handler attached above remains on the event.
            client.GetPatientsByClinicianMultipleAsync(clinicianCode.ToArray(), page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The Simple variant of the single-clinician query. It forwards the code, page and
        /// requirements in that order.
        /// </summary>
        public static Task<GetPatientsByClinicianSimpleCompletedEventArgs> GetPatientsByClinicianSimpleAsyncTask(this MobileServices_2_2 client,
            string clinicianCode, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsByClinicianSimpleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientsByClinicianSimpleCompletedEventArgs>();
            client.GetPatientsByClinicianSimpleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts GetPatientsByClinicianSimpleAsync, with the source as the user state.
            client.GetPatientsByClinicianSimpleAsync(clinicianCode, page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The Multiple-and-Simple clinician query. The code list is turned into an array with
        /// ToArray before the call.
        /// </summary>
        public static Task<GetPatientsByClinicianMultipleSimpleCompletedEventArgs> GetPatientsByClinicianMultipleSimpleAsyncTask(this MobileServices_2_2 client,
            List<string> clinicianCode, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsByClinicianMultipleSimpleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientsByClinicianMultipleSimpleCompletedEventArgs>();
            client.GetPatientsByClinicianMultipleSimpleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The array copy, page and requirements are forwarded as in the other list-based
            // wrappers.
            client.GetPatientsByClinicianMultipleSimpleAsync(clinicianCode.ToArray(), page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Fetches one page of patients for a single specialty code.
        /// </summary>
        public static Task<GetPatientsBySpecialtyCompletedEventArgs> GetPatientsBySpecialtyAsyncTask(this MobileServices_2_2 client,
            string specialtyCode, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsBySpecialtyAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientsBySpecialtyCompletedEventArgs>();
            client.GetPatientsBySpecialtyCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Order sent: specialty code, page, requirements, then the source.
            client.GetPatientsBySpecialtyAsync(specialtyCode, page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The specialty codes arrive as a list and are copied to an array before the call. Each
        /// completion of this operation is matched by its user state like everywhere else.
        /// </summary>
        public static Task<GetPatientsBySpecialtyMultipleCompletedEventArgs> GetPatientsBySpecialtyMultipleAsyncTask(this MobileServices_2_2 client,
            List<string> specialtyCode, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsBySpecialtyMultipleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientsBySpecialtyMultipleCompletedEventArgs>();
            client.GetPatientsBySpecialtyMultipleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // A null list throws NullReferenceException here, before anything is sent.
            client.GetPatientsBySpecialtyMultipleAsync(specialtyCode.ToArray(), page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The Simple variant of the single-specialty query.
        /// </summary>
        public static Task<GetPatientsBySpecialtySimpleCompletedEventArgs> GetPatientsBySpecialtySimpleAsyncTask(this MobileServices_2_2 client,
            string specialtyCode, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsBySpecialtySimpleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientsBySpecialtySimpleCompletedEventArgs>();
            client.GetPatientsBySpecialtySimpleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts GetPatientsBySpecialtySimpleAsync with the source as the final argument.
            client.GetPatientsBySpecialtySimpleAsync(specialtyCode, page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The wrapper's name puts Simple before Multiple, but the operation it starts and the
        /// event it listens to are GetPatientsBySpecialtyMultipleSimple. Search by the operation's
        /// name when tracing this call.
        /// </summary>
        public static Task<GetPatientsBySpecialtyMultipleSimpleCompletedEventArgs> GetPatientsBySpecialtySimpleMultipleAsyncTask(this MobileServices_2_2 client,
            List<string> specialtyCode, int page, AuthorisationRequirements authorisationRequirements) //GetPatientsBySpecialtyMultipleSimpleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientsBySpecialtyMultipleSimpleCompletedEventArgs>();
            client.GetPatientsBySpecialtyMultipleSimpleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The same ToArray copy and page forwarding as the other list-based specialty wrapper.
            client.GetPatientsBySpecialtyMultipleSimpleAsync(specialtyCode.ToArray(), page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests the document types using only the requirements.
        /// </summary>
        public static Task<GetDocumentTypesCompletedEventArgs> GetDocumentTypesAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetDocumentTypesAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetDocumentTypesCompletedEventArgs>();
            client.GetDocumentTypesCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts GetDocumentTypesAsync. Its completion arrives on GetDocumentTypesCompleted.
            client.GetDocumentTypesAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        // Watchlist
        public static Task<GetWatchListPatientsCompletedEventArgs> GetWatchListPatientsAsyncTask(this MobileServices_2_2 client,
            int page, AuthorisationRequirements authorisationRequirements) //GetWatchListPatientsAsync
        {
            // Requests one page of the watch list. Here page comes before the requirements, both
            // in the parameters and in the client call.
            var taskCompletionSource = new TaskCompletionSource<GetWatchListPatientsCompletedEventArgs>();
            client.GetWatchListPatientsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Order sent: page, requirements, then the source.
            client.GetWatchListPatientsAsync(page, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The wrapper is named ByUserId, while the operation, its event and its event args type
        /// are named ByUsedId. The client-side names must stay exactly as the client declares them.
        /// </summary>
        public static Task<GetWatchListPatientsByUsedIdCompletedEventArgs> GetWatchListPatientsByUserIdAsyncTask(this MobileServices_2_2 client,
            int page, string userId, AuthorisationRequirements authorisationRequirements) //GetWatchListPatientsByUsedIdAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetWatchListPatientsByUsedIdCompletedEventArgs>();
            client.GetWatchListPatientsByUsedIdCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // page, userId and the requirements are forwarded in the order received.
            client.GetWatchListPatientsByUsedIdAsync(page, userId, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The Simple variant of the by-user watch list query, with the same split between the
        /// ByUserId and ByUsedId names.
        /// </summary>
        public static Task<GetWatchListPatientsByUsedIdSimpleCompletedEventArgs> GetWatchListPatientsByUserIdSimpleAsyncTask(this MobileServices_2_2 client,
            int page, string userId, AuthorisationRequirements authorisationRequirements) //GetWatchListPatientsByUsedIdSimpleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetWatchListPatientsByUsedIdSimpleCompletedEventArgs>();
            client.GetWatchListPatientsByUsedIdSimpleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts GetWatchListPatientsByUsedIdSimpleAsync with the same three values plus the
            // source.
            client.GetWatchListPatientsByUsedIdSimpleAsync(page, userId, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Sends a Patient object with the requirements to UpdatePatientOnWatchListAsync.
        /// </summary>
        public static Task<UpdatePatientOnWatchListCompletedEventArgs> UpdatePatientOnWatchListAsyncTask(this MobileServices_2_2 client,
            Patient patient, AuthorisationRequirements authorisationRequirements) //UpdatePatientOnWatchListAsync
        {
            var taskCompletionSource = new TaskCompletionSource<UpdatePatientOnWatchListCompletedEventArgs>();
            client.UpdatePatientOnWatchListCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The task yields UpdatePatientOnWatchListCompletedEventArgs; any server-side outcome
            // is read from it by the caller.
            client.UpdatePatientOnWatchListAsync(patient, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Asks whether one patient is on the watch list. domain and patientId are both strings, so
        /// their order in the call below matters.
        /// </summary>
        public static Task<IsPatientOnWatchListCompletedEventArgs> IsPatientOnWatchListAsyncTask(this MobileServices_2_2 client,
            string domain, string patientId, AuthorisationRequirements authorisationRequirements) //IsPatientOnWatchListAsync
        {
            var taskCompletionSource = new TaskCompletionSource<IsPatientOnWatchListCompletedEventArgs>();
            client.IsPatientOnWatchListCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The domain goes first, then the patient id, the same order as GetPatientAsyncTask.
            client.IsPatientOnWatchListAsync(domain, patientId, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        // ToDo items
        public static Task<GetToDoItemsByPatientCompletedEventArgs> GetToDoItemsByPatientAsyncTask(this MobileServices_2_2 client,
            string patientId, AuthorisationRequirements authorisationRequirements) //GetToDoItemsByPatientAsync
        {
            // Requests the to-do items for one patient id. Unlike the patient lookups, it has no
            // domain parameter.
            var taskCompletionSource = new TaskCompletionSource<GetToDoItemsByPatientCompletedEventArgs>();
            client.GetToDoItemsByPatientCompleted += (sender, eventArgs) =>
            { 
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Order sent: patient id, requirements, then the source.
            client.GetToDoItemsByPatientAsync(patientId, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        // Notifications
        public static Task<GetNotificationsByPatientCompletedEventArgs> GetNotificationsByPatientAsyncTask(this MobileServices_2_2 client,
            Patient patient, AuthorisationRequirements authorisationRequirements) //GetNotificationsByPatientAsync
        {
            // Requests the notifications for a patient. It takes the whole Patient object rather
            // than an id.
            var taskCompletionSource = new TaskCompletionSource<GetNotificationsByPatientCompletedEventArgs>();
            client.GetNotificationsByPatientCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts GetNotificationsByPatientAsync. Its completion is matched by its user state
            // in TransferCompletion.
            client.GetNotificationsByPatientAsync(patient, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        // Patient Information
        public static Task<AddPatientInformationCompletedEventArgs> AddPatientInformationAsyncTask(this MobileServices_2_2 client,
            string patientId, string text, AuthorisationRequirements authorisationRequirements) //AddPatientInformationAsync
        {
            // Adds a text entry for a patient id. The id and the text are both strings and are
            // forwarded in the order patientId, text.
            var taskCompletionSource = new TaskCompletionSource<AddPatientInformationCompletedEventArgs>();
            client.AddPatientInformationCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Swapping patientId and text here would still compile, so keep this order in line
            // with AddPatientInformationAsync.
            client.AddPatientInformationAsync(patientId, text, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests the information history for one patient id.
        /// </summary>
        public static Task<GetPatientInformationHistoryByPatientCompletedEventArgs> GetPatientInformationHistoryByPatientAsyncTask(this MobileServices_2_2 client,
            string patientId, AuthorisationRequirements authorisationRequirements) //GetPatientInformationHistoryByPatientAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientInformationHistoryByPatientCompletedEventArgs>();
            client.GetPatientInformationHistoryByPatientCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Order sent: patient id, requirements, then the source.
            client.GetPatientInformationHistoryByPatientAsync(patientId, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        // Adt
        public static Task<GetPASEntitiesCompletedEventArgs> GetPASEntitiesAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetPASEntitiesAsync
        {
            // Requests the PAS entities using only the requirements.
            var taskCompletionSource = new TaskCompletionSource<GetPASEntitiesCompletedEventArgs>();
            client.GetPASEntitiesCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts GetPASEntitiesAsync. Its completion arrives on GetPASEntitiesCompleted, which
            // this handler is attached to.
            client.GetPASEntitiesAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The Fresh variant of the PAS entities request. It has its own event, so its completions
        /// never reach the handlers added by GetPASEntitiesAsyncTask, and the reverse also holds.
        /// </summary>
        public static Task<GetPASEntitiesFreshCompletedEventArgs> GetPASEntitiesFreshAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetPASEntitiesFreshAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPASEntitiesFreshCompletedEventArgs>();
            client.GetPASEntitiesFreshCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Requirements only, then the source.
            client.GetPASEntitiesFreshAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Sends a Patient and an AdtModel with the requirements for TransferPatientAsync. The
        /// three arguments keep their order.
        /// </summary>
        public static Task<TransferPatientCompletedEventArgs> TransferPatientAsyncTask(this MobileServices_2_2 client,
            Patient patient, AdtModel adtModel, AuthorisationRequirements authorisationRequirements) //TransferPatientAsync
        {
            var taskCompletionSource = new TaskCompletionSource<TransferPatientCompletedEventArgs>();
            client.TransferPatientCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The source is added after the three request arguments.
            client.TransferPatientAsync(patient, adtModel, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The parameters here are the requirements and then the hospital number, but the client
        /// call takes the hospital number first. GetPatientAdmissionDetailsAsyncTask, further down,
        /// takes them the other way round and starts the same operation.
        /// </summary>
        public static Task<GetPatientAdmissionDetailsCompletedEventArgs> GetAdmissionDetailsAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements, string hospitalNumber) //GetPatientAdmissionDetailsAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientAdmissionDetailsCompletedEventArgs>();
            // Two wrappers share this event; the user state keeps a completion started by the other
            // from ending this task.
            client.GetPatientAdmissionDetailsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The arguments are reordered to match GetPatientAdmissionDetailsAsync: hospital
            // number first, then requirements.
            client.GetPatientAdmissionDetailsAsync(hospitalNumber, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //ScreenShot
        public static Task<AuditUserScreenshotsCompletedEventArgs> AuditUserScreenshotsAsyncTask(this MobileServices_2_2 client,
            ScreenshotAudit[] screenshotAudits, AuthorisationRequirements authorisationRequirements) //AuditUserScreenshotsAsync
        {
            // Sends a batch of screenshot audits as an array. The singular
            // AuditUserScreenshotAsyncTask, further down, sends one audit through a separate
            // operation and event.
            var taskCompletionSource = new TaskCompletionSource<AuditUserScreenshotsCompletedEventArgs>();
            client.AuditUserScreenshotsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The array is given to the client as received, with no ToArray step.
            client.AuditUserScreenshotsAsync(screenshotAudits, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //Error Log
        public static Task<UpdateErrorLogsCompletedEventArgs> UpdateErrorLogsAsyncTask(this MobileServices_2_2 client,
            ErrorLog[] errorLogs, AuthorisationRequirements authorisationRequirements) //UpdateErrorLogsAsync
        {
            // Sends an array of ErrorLog entries with the requirements.
            var taskCompletionSource = new TaskCompletionSource<UpdateErrorLogsCompletedEventArgs>();
            client.UpdateErrorLogsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Order sent: logs, requirements, then the source.
            client.UpdateErrorLogsAsync(errorLogs, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //UpdateAzureToken
        public static Task<UpdateAzureTokenCompletedEventArgs> UpdateAzureTokenAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements, string newAzureToken) //UpdateAzureTokenAsync
        {
            // The requirements come first and the new Azure token second, both in the wrapper's
            // parameters and in the client call.
            var taskCompletionSource = new TaskCompletionSource<UpdateAzureTokenCompletedEventArgs>();
            client.UpdateAzureTokenCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The requirements and the new token are sent together in this single request; the
            // task yields the event args of that one request.
            client.UpdateAzureTokenAsync(authorisationRequirements, newAzureToken, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        // User Alert
        public static Task<GetUserAlertCompletedEventArgs> GetUserAlertAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetUserAlertAsync
        {
            // Requests the user alert using only the requirements.
            var taskCompletionSource = new TaskCompletionSource<GetUserAlertCompletedEventArgs>();
            client.GetUserAlertCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts GetUserAlertAsync with the source as the user state.
            client.GetUserAlertAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        // AcknowledgeNotifications
        public static Task<AcknowledgeNotificationsCompletedEventArgs> AcknowledgeNotificationsAsyncTask(this MobileServices_2_2 client,
            string[] reportIds, AuthorisationRequirements authorisationRequirements) //AcknowledgeNotificationsAsync
        {
            // Takes the report ids as a string array already, so they are passed on without the
            // ToArray copy that the list-based wrappers make.
            var taskCompletionSource = new TaskCompletionSource<AcknowledgeNotificationsCompletedEventArgs>();
            client.AcknowledgeNotificationsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Order sent: report ids, requirements, then the source.
            client.AcknowledgeNotificationsAsync(reportIds, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        // ADA
        public static Task<GetReferralsAwaitingPrioritisationCountCompletedEventArgs> GetReferralsAwaitingPrioritisationCountAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetReferralsAwaitingPrioritisationCountAsync
        {
            // A count request that needs only the requirements.
            var taskCompletionSource = new TaskCompletionSource<GetReferralsAwaitingPrioritisationCountCompletedEventArgs>();
            client.GetReferralsAwaitingPrioritisationCountCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The count arrives inside the event args that the task yields; this wrapper does not
            // read it.
            client.GetReferralsAwaitingPrioritisationCountAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The wrapper's name leaves out the ByGMC part of the operation it starts. The GMC code is
        /// forwarded before the requirements.
        /// </summary>
        public static Task<GetDALsAwaitingSignOffCountByGMCCompletedEventArgs> GetDALsAwaitingSignOffCountAsyncTask(this MobileServices_2_2 client,
            string gmcCode, AuthorisationRequirements authorisationRequirements) //GetDALsAwaitingSignOffCountByGMCAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetDALsAwaitingSignOffCountByGMCCompletedEventArgs>();
            client.GetDALsAwaitingSignOffCountByGMCCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts GetDALsAwaitingSignOffCountByGMCAsync, and its completion arrives on the
            // matching ByGMC event.
            client.GetDALsAwaitingSignOffCountByGMCAsync(gmcCode, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //DAS
        public static Task<GetTestResultPublisherCompletedEventArgs> GetTestResultPublisherAsyncTask(this MobileServices_2_2 client,
            string specNumber, AuthorisationRequirements authorisationRequirements, string orgId, string site, string department)
            //GetTestResultPublisherAsync
        {
            // The parameter order differs from the client call. Here specNumber comes first, but
            // the call sends the requirements first, then specNumber, orgId, site and department.
            var taskCompletionSource = new TaskCompletionSource<GetTestResultPublisherCompletedEventArgs>();
            client.GetTestResultPublisherCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Keep this order in step with GetTestResultPublisherAsync. The four string arguments
            // can be swapped without a compile error, for example site and department.
            client.GetTestResultPublisherAsync(authorisationRequirements, specNumber, orgId, site, department, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The wrapper's name is spelled SingOf, while the operation is named
        /// GetResultsAwaitingSignOfListByGMC. Only the GMC code and the requirements are sent.
        /// </summary>
        public static Task<GetResultsAwaitingSignOfListByGMCCompletedEventArgs> GetResultsAwaitingSingOfListByGMCAsyncTask(this MobileServices_2_2 client,
            string gmcCode, AuthorisationRequirements authorisationRequirements) //GetResultsAwaitingSignOfListByGMCAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetResultsAwaitingSignOfListByGMCCompletedEventArgs>();
            client.GetResultsAwaitingSignOfListByGMCCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts the ByGMC list operation with the code first.
            client.GetResultsAwaitingSignOfListByGMCAsync(gmcCode, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The Team variant of the same list query. It takes no code, only the requirements.
        /// </summary>
        public static Task<GetResultsAwaitingSignOfListByTeamCompletedEventArgs> GetResultsAwaitingSingOfListByTeamAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetResultsAwaitingSignOfListByTeamAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetResultsAwaitingSignOfListByTeamCompletedEventArgs>();
            client.GetResultsAwaitingSignOfListByTeamCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Requirements only, then the source.
            client.GetResultsAwaitingSignOfListByTeamAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The User variant of the list query, also taking only the requirements.
        /// </summary>
        public static Task<GetResultsAwaitingSignOfListByUserCompletedEventArgs> GetResultsAwaitingSingOfListByUserAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetResultsAwaitingSignOfListByUserAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetResultsAwaitingSignOfListByUserCompletedEventArgs>();
            client.GetResultsAwaitingSignOfListByUserCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts GetResultsAwaitingSignOfListByUserAsync. Its completion is kept apart from
            // the Team and ByGMC completions because each has its own event.
            client.GetResultsAwaitingSignOfListByUserAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }


        /// <summary>
        /// A count wrapper whose name leaves out ByGMC. The operation,
        /// GetResultsAwaitingSingOffCountByGMC, is used exactly as the client declares it.
        /// </summary>
        public static Task<GetResultsAwaitingSingOffCountByGMCCompletedEventArgs> GetResultsAwaitingSingOffCountAsyncTask(this MobileServices_2_2 client,
            string gmcCode, AuthorisationRequirements authorisationRequirements) //GetResultsAwaitingSingOffCountByGMCAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetResultsAwaitingSingOffCountByGMCCompletedEventArgs>();
            client.GetResultsAwaitingSingOffCountByGMCCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Order sent: GMC code, requirements, then the source.
            client.GetResultsAwaitingSingOffCountByGMCAsync(gmcCode, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests one result by report id.
        /// </summary>
        public static Task<GetResultCompletedEventArgs> GetResultAsyncTask(this MobileServices_2_2 client,
            string reportID, AuthorisationRequirements authorisationRequirements) //GetResultAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetResultCompletedEventArgs>();
            client.GetResultCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Starts GetResultAsync with the report id first.
            client.GetResultAsync(reportID, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Forwards six arguments in exactly this order: four strings, then the requirements, then
        /// reportID. The compiler cannot tell the strings apart, so only this order keeps them in
        /// their places.
        /// </summary>
        public static Task<GetResultBySpecimenNumberCompletedEventArgs> GetResultBySpecimenNumberAsyncTask(this MobileServices_2_2 client,
            string specimenNumber, string site, string department, string orgCode, AuthorisationRequirements authorisationRequirements, 
            string reportID) //GetResultBySpecimenNumberAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetResultBySpecimenNumberCompletedEventArgs>();
            client.GetResultBySpecimenNumberCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // The same order as the parameters, with the source appended as the user state.
            client.GetResultBySpecimenNumberAsync(specimenNumber, site, department, orgCode, authorisationRequirements, reportID, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests one request by its request number.
        /// </summary>
        public static Task<GetRequestCompletedEventArgs> GetRequestAsyncTask(this MobileServices_2_2 client,
            string requestNumber, AuthorisationRequirements authorisationRequirements) //GetRequestAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetRequestCompletedEventArgs>();
            client.GetRequestCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () => { return eventArgs; });
            };
            // Order sent: request number, requirements, then the source.
            client.GetRequestAsync(requestNumber, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //RIS
        public static Task<GetRequestRadCompletedEventArgs> GetRequestRadAsyncTask(this MobileServices_2_2 client,
            string requestNumber, AuthorisationRequirements authorisationRequirements) //GetRequestRadAsync
        {
            // Has the same shape as GetRequestAsyncTask, but for the GetRequestRad operation. The
            // source variable has a different name here but plays the same user-state role.
            var taskCompleteSource = new TaskCompletionSource<GetRequestRadCompletedEventArgs>();
            client.GetRequestRadCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompleteSource, eventArgs, () => { return eventArgs; });
            };
            // This source is passed as the user state, so this call's GetRequestRadCompleted event
            // is the one that completes it.
            client.GetRequestRadAsync(requestNumber, authorisationRequirements, taskCompleteSource);
            return taskCompleteSource.Task;
        }



        // Watchlist
        public static Task<GetWatchListCountCompletedEventArgs> GetWatchListCountAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetWatchListCountAsync
        {
            // Requests the watch list count using only the requirements. From here on, the
            // getResult lambdas are written as block bodies over several lines; they return the
            // event args exactly like the one-line lambdas above.
            var taskCompletionSource = new TaskCompletionSource<GetWatchListCountCompletedEventArgs>();
            client.GetWatchListCountCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Starts GetWatchListCountAsync with the source as the user state.
            client.GetWatchListCountAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests the count of watch list test results, using only the requirements.
        /// </summary>
        public static Task<GetWatchListTestResultCountCompletedEventArgs> GetWatchListTestResultCountAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetWatchListTestResultCountAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetWatchListTestResultCountCompletedEventArgs>();
            client.GetWatchListTestResultCountCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Starts the operation, whose completion arrives on
            // GetWatchListTestResultCountCompleted.
            client.GetWatchListTestResultCountAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests the count of overdue to-do items on the watch list.
        /// </summary>
        public static Task<GetWatchListOverDueToDoCountCompletedEventArgs> GetWatchListOverDueToDoCountAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetWatchListOverDueToDoCountAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetWatchListOverDueToDoCountCompletedEventArgs>();
            client.GetWatchListOverDueToDoCountCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Requirements only, then the source.
            client.GetWatchListOverDueToDoCountAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Adds a Patient object to the watch list.
        /// </summary>
        public static Task<AddPatientToWatchListCompletedEventArgs> AddPatientToWatchListAsyncTask(this MobileServices_2_2 client,
            Patient patient, AuthorisationRequirements authorisationRequirements) //AddPatientToWatchListAsync
        {
            var taskCompletionSource = new TaskCompletionSource<AddPatientToWatchListCompletedEventArgs>();
            client.AddPatientToWatchListCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Order sent: patient, requirements, then the source.
            client.AddPatientToWatchListAsync(patient, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Removes a patient by domain and id rather than by Patient object. The two strings keep
        /// the domain-first order.
        /// </summary>
        public static Task<RemovePatientFromWatchListCompletedEventArgs> RemovePatientFromWatchListAsyncTask(this MobileServices_2_2 client,
            string domain, string patientId, AuthorisationRequirements authorisationRequirements) //RemovePatientFromWatchListAsync
        {
            var taskCompletionSource = new TaskCompletionSource<RemovePatientFromWatchListCompletedEventArgs>();
            client.RemovePatientFromWatchListCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Swapping domain and patientId here would compile, so the order must stay in line
            // with RemovePatientFromWatchListAsync.
            client.RemovePatientFromWatchListAsync(domain, patientId, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests the to-do categories using only the requirements.
        /// </summary>
        public static Task<GetToDoCategoriesCompletedEventArgs> GetToDoCategoriesAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetToDoCategoriesAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetToDoCategoriesCompletedEventArgs>();
            client.GetToDoCategoriesCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Starts GetToDoCategoriesAsync with the source as the user state.
            client.GetToDoCategoriesAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        public static Task<SaveToDoItemCompletedEventArgs> SaveToDoItemAsyncTask(this MobileServices_2_2 client,
            ToDoItem toDoItem, AuthorisationRequirements authorisationRequirements) //SaveToDoItemAsync
        {
            var taskCompletionSource = new TaskCompletionSource<SaveToDoItemCompletedEventArgs>();
            client.SaveToDoItemCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Order sent: item, requirements, then the source.
            client.SaveToDoItemAsync(toDoItem, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The second wrapper for the admission-details operation. It starts the same call as
        /// GetAdmissionDetailsAsyncTask, but its own parameters put the hospital number first.
        /// </summary>
        public static Task<GetPatientAdmissionDetailsCompletedEventArgs> GetPatientAdmissionDetailsAsyncTask(this MobileServices_2_2 client,
            string hospitalNumber, AuthorisationRequirements authorisationRequirements) //GetPatientAdmissionDetailsAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientAdmissionDetailsCompletedEventArgs>();
            // This is the second handler source on GetPatientAdmissionDetailsCompleted. Each
            // completion runs the handlers of both wrappers, and only the call's own one goes on.
            client.GetPatientAdmissionDetailsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // The arguments are passed in the same order as received, which matches the client
            // method.
            client.GetPatientAdmissionDetailsAsync(hospitalNumber, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Sends a single screenshot audit. It has its own operation and event, separate from the
        /// array-based AuditUserScreenshots.
        /// </summary>
        public static Task<AuditUserScreenshotCompletedEventArgs> AuditUserScreenshotAsyncTask(this MobileServices_2_2 client,
            ScreenshotAudit screenshotAudit, AuthorisationRequirements authorisationRequirements) //AuditUserScreenshotAsync
        {
            var taskCompletionSource = new TaskCompletionSource<AuditUserScreenshotCompletedEventArgs>();
            client.AuditUserScreenshotCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Order sent: audit, requirements, then the source.
            client.AuditUserScreenshotAsync(screenshotAudit, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Log out, using only the requirements.
        /// </summary>
        public static Task<LogOutCompletedEventArgs> LogOutAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //LogOutAsync
        {
            var taskCompletionSource = new TaskCompletionSource<LogOutCompletedEventArgs>();
            client.LogOutCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Starts LogOutAsync. The task completes only when LogOutCompleted fires with this
            // source.
            client.LogOutAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Sends a Patient with the requirements to AuditResultSummaryViewedAsync.
        /// </summary>
        public static Task<AuditResultSummaryViewedCompletedEventArgs> AuditResultSummaryViewedAsyncTask(this MobileServices_2_2 client,
            Patient patient, AuthorisationRequirements authorisationRequirements) //AuditResultSummaryViewedAsync
        {
            var taskCompletionSource = new TaskCompletionSource<AuditResultSummaryViewedCompletedEventArgs>();
            client.AuditResultSummaryViewedCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Order sent: patient, requirements, then the source.
            client.AuditResultSummaryViewedAsync(patient, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests reference data of the type named by the type string.
        /// </summary>
        public static Task<GetReferenceDataCompletedEventArgs> GetReferenceDataAsyncTask(this MobileServices_2_2 client,
            string type, AuthorisationRequirements authorisationRequirements) //GetReferenceDataAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetReferenceDataCompletedEventArgs>();
            client.GetReferenceDataCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // The type string is sent unchecked; a null or empty value goes to the client as it
            // is.
            client.GetReferenceDataAsync(type, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests the request and result items for a Patient.
        /// </summary>
        public static Task<GetRequestResultItemsByPatientCompletedEventArgs> GetRequestResultItemsByPatientAsyncTask(this MobileServices_2_2 client,
            Patient patient, AuthorisationRequirements authorisationRequirements) //GetRequestResultItemsByPatientAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetRequestResultItemsByPatientCompletedEventArgs>();
            client.GetRequestResultItemsByPatientCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Starts GetRequestResultItemsByPatientAsync with the patient first.
            client.GetRequestResultItemsByPatientAsync(patient, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The Simple variant of the same patient query, with the same arguments.
        /// </summary>
        public static Task<GetRequestResultItemsByPatientSimpleCompletedEventArgs> GetRequestResultItemsByPatientSimpleAsyncTask(this MobileServices_2_2 client,
            Patient patient, AuthorisationRequirements authorisationRequirements) //GetRequestResultItemsByPatientSimpleAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetRequestResultItemsByPatientSimpleCompletedEventArgs>();
            client.GetRequestResultItemsByPatientSimpleCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Its completion arrives on a separate Simple event, so it never ends a task of the
            // full variant.
            client.GetRequestResultItemsByPatientSimpleAsync(patient, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Sends the report id, the specimen number, the actionTaken flag and free text, together
        /// with the requirements, in that order.
        /// </summary>
        public static Task<SignOffTestReportCompletedEventArgs> SignOffTestReportAsyncTask(this MobileServices_2_2 client,
            string reportID, string specimenNumber, bool actionTaken, string additionalInformation, AuthorisationRequirements authorisationRequirements)
            //SignOffTestReportAsync
        {
            var taskCompletionSource = new TaskCompletionSource<SignOffTestReportCompletedEventArgs>();
            client.SignOffTestReportCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // reportID and specimenNumber are both strings, and additionalInformation is a string
            // too, so swapping any of them would still compile.
            client.SignOffTestReportAsync(reportID, specimenNumber, actionTaken, additionalInformation, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //NotificationSettings
        public static Task<GetNotificationSettingsCompletedEventArgs> GetNotificationSettingsAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetNotificationSettingsAsync
        {
            // Requests the notification settings using only the requirements.
            var taskCompletionSource = new TaskCompletionSource<GetNotificationSettingsCompletedEventArgs>();
            client.GetNotificationSettingsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Starts GetNotificationSettingsAsync with the source as the user state.
            client.GetNotificationSettingsAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Saves one NotificationSetting object; the parameter name is plural, but it holds a
        /// single object.
        /// </summary>
        public static Task<SaveNotificationSettingsCompletedEventArgs> SaveNotificationSettingsAsyncTask(this MobileServices_2_2 client,
            NotificationSetting notificationSettings, AuthorisationRequirements authorisationRequirements) //SaveNotificationSettingsAsync
        {
            var taskCompletionSource = new TaskCompletionSource<SaveNotificationSettingsCompletedEventArgs>();
            client.SaveNotificationSettingsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Order sent: settings, requirements, then the source.
            client.SaveNotificationSettingsAsync(notificationSettings, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //UserSettings
        public static Task<GetUserSettingsCompletedEventArgs> GetUserSettingsAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetUserSettingsAsync
        {
            // Requests the user settings using only the requirements.
            var taskCompletionSource = new TaskCompletionSource<GetUserSettingsCompletedEventArgs>();
            client.GetUserSettingsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Starts GetUserSettingsAsync. Its completion arrives on GetUserSettingsCompleted.
            client.GetUserSettingsAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Saves one UserSetting object with the requirements.
        /// </summary>
        public static Task<SaveUserSettingsCompletedEventArgs> SaveUserSettingsAsyncTask(this MobileServices_2_2 client,
            UserSetting userSettings, AuthorisationRequirements authorisationRequirements) //SaveUserSettingsAsync
        {
            var taskCompletionSource = new TaskCompletionSource<SaveUserSettingsCompletedEventArgs>();
            client.SaveUserSettingsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Order sent: settings, requirements, then the source.
            client.SaveUserSettingsAsync(userSettings, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //WebForms
        public static Task<GetPDFLinkCompletedEventArgs> GetPDFLinkAsyncTask(this MobileServices_2_2 client,
            string path, AuthorisationRequirements authorisationRequirements) //GetPDFLinkAsync
        {
            // Asks for a PDF link for the given path string.
            var taskCompletionSource = new TaskCompletionSource<GetPDFLinkCompletedEventArgs>();
            client.GetPDFLinkCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // The path is sent as received, with no checks.
            client.GetPDFLinkAsync(path, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests the GetPDFBytes operation for a url string.
        /// </summary>
        public static Task<GetPDFBytesCompletedEventArgs> GetPDFBytesAsyncTask(this MobileServices_2_2 client,
            string url, AuthorisationRequirements authorisationRequirements) //GetPDFBytesAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPDFBytesCompletedEventArgs>();
            client.GetPDFBytesCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Order sent: url, requirements, then the source.
            client.GetPDFBytesAsync(url, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests the user's health boards using only the requirements.
        /// </summary>
        public static Task<GetUserHealthBoardsCompletedEventArgs> GetUserHealthBoardsAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetUserHealthBoardsAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetUserHealthBoardsCompletedEventArgs>();
            client.GetUserHealthBoardsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Starts GetUserHealthBoardsAsync with the source as the user state.
            client.GetUserHealthBoardsAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //Mpi
        public static Task<SearchEMPIByNHSNumberCompletedEventArgs> SearchEMPIByNHSNumberAsyncTask(this MobileServices_2_2 client,
            string nhsNumber, AuthorisationRequirements authorisationRequirements) //SearchEMPIByNHSNumberAsync
        {
            // Searches the MPI by an NHS number given as a string. The number is not checked or
            // formatted here.
            var taskCompletionSource = new TaskCompletionSource<SearchEMPIByNHSNumberCompletedEventArgs>();
            client.SearchEMPIByNHSNumberCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Order sent: NHS number, requirements, then the source.
            client.SearchEMPIByNHSNumberAsync(nhsNumber, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Searches the MPI using an EMPISearchCriteria object instead of a single number.
        /// </summary>
        public static Task<SearchEMPIBySearchCriteriaCompletedEventArgs> SearchEMPIBySearchCriteriaAsyncTask(this MobileServices_2_2 client,
            EMPISearchCriteria searchCriteria, AuthorisationRequirements authorisationRequirements) //SearchEMPIBySearchCriteriaAsync
        {
            var taskCompletionSource = new TaskCompletionSource<SearchEMPIBySearchCriteriaCompletedEventArgs>();
            client.SearchEMPIBySearchCriteriaCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Order sent: criteria, requirements, then the source.
            client.SearchEMPIBySearchCriteriaAsync(searchCriteria, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //Admin
        public static Task<GetMessageOfTheDayCompletedEventArgs> GetMessageOfTheDayAsyncTask(this MobileServices_2_2 client, 
            AuthorisationRequirements authorisationRequirements) //GetMessageOfTheDayAsync
        {
            // Requests the message of the day using only the requirements.
            var taskCompletionSource = new TaskCompletionSource<GetMessageOfTheDayCompletedEventArgs>();
            client.GetMessageOfTheDayCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Starts GetMessageOfTheDayAsync with the source as the user state.
            client.GetMessageOfTheDayAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Forwards the requirements and then an int os value, in that order. This code does not
        /// check the value.
        /// </summary>
        public static Task<GetVersionCheckCompletedEventArgs> GetVersionCheckAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements, int os) //GetVersionCheckAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetVersionCheckCompletedEventArgs>();
            client.GetVersionCheckCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // os goes between the requirements and the source, matching the wrapper's parameter
            // order.
            client.GetVersionCheckAsync(authorisationRequirements, os, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Requests the time setting using only the requirements.
        /// </summary>
        public static Task<GetTimeSettingCompletedEventArgs> GetTimeSettingAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetTimeSettingAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetTimeSettingCompletedEventArgs>();
            client.GetTimeSettingCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Starts GetTimeSettingAsync. Its completion arrives on GetTimeSettingCompleted.
            client.GetTimeSettingAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The wrapper is named SaveTimeSetting, but it starts SaveNotificationTimeSettingsAsync
        /// and listens to SaveNotificationTimeSettingsCompleted.
        /// </summary>
        public static Task<SaveNotificationTimeSettingsCompletedEventArgs> SaveTimeSettingAsyncTask(this MobileServices_2_2 client,
            NotificationTimeSetting timeSetting, AuthorisationRequirements authorisationRequirements) //SaveNotificationTimeSettingsAsync
        {
            var taskCompletionSource = new TaskCompletionSource<SaveNotificationTimeSettingsCompletedEventArgs>();
            client.SaveNotificationTimeSettingsCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Order sent: time setting, requirements, then the source.
            client.SaveNotificationTimeSettingsAsync(timeSetting, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        //Cas
        public static Task<GetWatchListUsersCompletedEventArgs> GetWatchListUsersAsyncTask(this MobileServices_2_2 client,
            AuthorisationRequirements authorisationRequirements) //GetWatchListUsersAsync
        {
            // Requests the watch list users using only the requirements.
            var taskCompletionSource = new TaskCompletionSource<GetWatchListUsersCompletedEventArgs>();
            client.GetWatchListUsersCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Starts GetWatchListUsersAsync with the source as the user state.
            client.GetWatchListUsersAsync(authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The wrapper's name leaves out ByPatient. Here patientId comes before domain, the reverse
        /// of the domain-first wrappers, and the call keeps that order.
        /// </summary>
        public static Task<GetDocumentDetailsByPatientCompletedEventArgs> GetDocumentDetailsAsyncTask(this MobileServices_2_2 client,
            string patientId, string domain, AuthorisationRequirements authorisationRequirements) //GetDocumentDetailsByPatientAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetDocumentDetailsByPatientCompletedEventArgs>();
            client.GetDocumentDetailsByPatientCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Both identifiers are strings, so this order has to match
            // GetDocumentDetailsByPatientAsync exactly; a swap would not be caught when compiling.
            client.GetDocumentDetailsByPatientAsync(patientId, domain, authorisationRequirements, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Takes only userId and the requirements, but the call sends three values: the
        /// requirements, userId, and the IssuingAuthority read from the requirements.
        /// </summary>
        public static Task<GetPatientHistoryCompletedEventArgs> GetPatientHistoryAsyncTask(this MobileServices_2_2 client,
            string userId, AuthorisationRequirements authorisationRequirements) //GetPatientHistoryAsync
        {
            var taskCompletionSource = new TaskCompletionSource<GetPatientHistoryCompletedEventArgs>();
            client.GetPatientHistoryCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Reading IssuingAuthority dereferences authorisationRequirements, so a null value
            // throws NullReferenceException here, after the handler is attached and before any
            // request. The other wrappers pass the requirements on without reading them.
            client.GetPatientHistoryAsync(authorisationRequirements, userId, authorisationRequirements.IssuingAuthority, taskCompletionSource);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// The parameters arrive as userId, requirements, patient, but the client call takes the
        /// requirements, patient, userId.
        /// </summary>
        public static Task<SetPatientHistoryCompletedEventArgs> SetPatientHistoryAsyncTask(this MobileServices_2_2 client,
            string userId, AuthorisationRequirements authorisationRequirements, Patient patient) //SetPatientHistoryAsync
        {
            var taskCompletionSource = new TaskCompletionSource<SetPatientHistoryCompletedEventArgs>();
            client.SetPatientHistoryCompleted += (sender, eventArgs) =>
            {
                TransferCompletion(taskCompletionSource, eventArgs, () =>
                {
                    return eventArgs;
                });
            };
            // Reordered to the client's parameter order; the source is still last, as the user
            // state that TransferCompletion checks.
            client.SetPatientHistoryAsync(authorisationRequirements, patient, userId, taskCompletionSource);
            return taskCompletionSource.Task;
        }
    }
}
