/*
 * Two-state status of a command: disabled or enabled.
 */
namespace SellaVan.UserCommands.Infrastructure {
	public enum CommandStatus {
		Disabled,
		Enabled
	}
}
