/*
 * Lists input styles for a text prompt: default, plain text or secure text.
 */
namespace Cymetra
{
	public enum PromptStyle
	{
		Default,
		PlainText,
		SecureText
	};
}
