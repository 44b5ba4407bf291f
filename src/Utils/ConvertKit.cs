/*
 * Plain data classes that Newtonsoft.Json fills from a subscription service's JSON replies; each
 * JsonProperty attribute, not the C# member name, sets the JSON key that binds. ConvertKitResult
 * nests Subscription, which nests Subscriber, while ConvertKitSubscriberResult nests
 * ConvertKitSubscriber, whose Fields holds the custom values. UserInfo and ServerTimeStamp are
 * separate payloads of their own.
 */
using Newtonsoft.Json;
using System;

namespace ValneTec.Utils
{
    public class Subscriber
    {
        [JsonPropertyAttribute(PropertyName = "id")]
        public string Id { get; set; }

    }

    public class Subscription
    {
        [JsonPropertyAttribute(PropertyName = "id")]
        public string Id { get; set; }

        [JsonPropertyAttribute(PropertyName = "state")]
        public string State { get; set; }

        /// <summary>
        /// Kept as a string, so the created_at text is not parsed into a date here, unlike
        /// ConvertKitSubscriber.CreatedAt.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "created_at")]
        public String Create_At { get; set; }

        [JsonPropertyAttribute(PropertyName = "source")]
        public String Source { get; set; }

        [JsonPropertyAttribute(PropertyName = "referrer")]
        public String Referrer { get; set; }

        [JsonPropertyAttribute(PropertyName = "subscribable_id")]
        public String Subscribable_Id { get; set; }

        [JsonPropertyAttribute(PropertyName = "subscribable_type")]
        public String Subscribable_Type { get; set; }

        [JsonPropertyAttribute(PropertyName = "subscriber")]
        public Subscriber Subscriber { get; set; }
    }

    public class ConvertKitResult
    {
        [JsonPropertyAttribute(PropertyName = "subscription")]
        public Subscription Subscription { get; set; }
    }

    public class UserInfo
    {
        [JsonPropertyAttribute(PropertyName = "id")]
        public string Id { get; set; }

        [JsonPropertyAttribute(PropertyName = "email")]
        public string Email { get; set; }

        /// <summary>
        /// Not nullable: if lastlogin_ts is absent, the property keeps default(DateTime), which is
        /// DateTime.MinValue.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "lastlogin_ts")]
        public DateTime LastLogin { get; set; }
    }

    public class ServerTimeStamp
    {
        [JsonPropertyAttribute(PropertyName = "timestamp")]
        public DateTime Timestamp { get; set; }
    }

    public class ConvertKitFields
    {
        /// <summary>
        /// Nullable, so a missing or null date leaves null rather than DateTime.MinValue.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "amtrialenddate")]
        public Nullable<DateTime> AmTrialEndDate { get; set; }
        /// <summary>
        /// The JSON key differs from the property name. Renaming the property leaves binding
        /// intact, but changing the attribute string does not.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "ValneTec_subscriptionexpiration")]
        public Nullable<DateTime> AmSubscriptionExpiration { get; set; }
        [JsonPropertyAttribute(PropertyName = "ValneTec_tier")]
        public string Am_Tier { get; set; }
        [JsonPropertyAttribute(PropertyName = "licensecode")]
        public string LicenseCode { get; set; }
    }

    public class ConvertKitSubscriber
    {
        /// <summary>
        /// Public fields rather than properties; Newtonsoft.Json binds these through their
        /// attributes just like the properties.
        /// </summary>
        [JsonPropertyAttribute(PropertyName = "id")]
        public string Id;
        [JsonPropertyAttribute(PropertyName = "first_name")]
        public string FirstName;
        [JsonPropertyAttribute(PropertyName = "email_address")]
        public string EmailAddress;
        [JsonPropertyAttribute(PropertyName = "state")]
        public string State;
        [JsonPropertyAttribute(PropertyName = "created_at")]
        public DateTime CreatedAt;

        [JsonPropertyAttribute(PropertyName = "fields")]
        public ConvertKitFields Fields { get; set; }
    }

    public class ConvertKitSubscriberResult
    {
        [JsonPropertyAttribute(PropertyName = "subscriber")]
        public ConvertKitSubscriber Subscriber;
    }

}
