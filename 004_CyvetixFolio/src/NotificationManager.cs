/*
 * At startup, logs whether a push-notification app key is configured and subscribes to push
 * notifications only when that key is non-empty.
 */
using System;

using Cyvetix.Folio.Api;
using Cyvetix.Folio.Models;
using Cyvetix.Folio.Stores;

using Cymetra;

namespace Cyvetix.Folio
{
	public class NotificationManager
	{
		public NotificationManager()
		{
		}

		public static void Init()
		{
			Tracing.Trace("Urban Airship AppKey configured: " + (! string.IsNullOrEmpty(AppManager.Config.UrbanAirship.AppKey)));

			if (! string.IsNullOrEmpty(AppManager.Config.UrbanAirship.AppKey))
			{
				PushNotifications.Subscribe();
			}
		}
	}
}
