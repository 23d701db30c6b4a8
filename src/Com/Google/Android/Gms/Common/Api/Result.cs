/*
 * Declares the contract for an operation result that reports its Status.
 */
using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api  {
public interface Result {
  global::Com.Google.Android.Gms.Common.Api.Status getStatus();
}
}
