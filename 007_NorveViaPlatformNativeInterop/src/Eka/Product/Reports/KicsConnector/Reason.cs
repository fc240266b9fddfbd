/*
 * Failure reasons. The first two match the other connector Reason enums, and the Mqtt values then
 * run from 2 to 11.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Reports.KicsConnector
{
	public enum Reason
	{
		Unspecified,

		ClientCertificateDecryptFailed,

		MqttInvalidServerCertificate,

		MqttInvalidClientCertificate,

		MqttClientCertificateDecryptFailed,

		MqttConnectionLost,

		MqttBadCredentials,

		MqttConnectionFailed,

		MqttSubscriberConnect,

		MqttSubscriberSubscribe,

		MqttSubscriberUnsubscribe,

		MqttSubscriberDisconnect
	}
}
