/*
 * Signature for reporting progress on an item by ID, with a bool result passed to the callback.
 */
using System;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
