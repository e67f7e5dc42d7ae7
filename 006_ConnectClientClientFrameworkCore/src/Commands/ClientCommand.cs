namespace Connect.Client.ClientFramework.Core.Commands
{
	using System;

	using Connect.Client.ClientFramework.Currency;
	using Connect.Client.ClientFramework.Currency.Entities;
	using Connect.Client.ClientFramework.Currency.Exceptions;
	using Connect.Client.ClientFramework.Currency.Interfaces;
	using Connect.Client.HostFramework.Currency.Interfaces;
	using Connect.Client.ProviderFramework.Currency.Interfaces;
	using Connect.Client.Utilities;
	using System.ComponentModel;
	using Connect.Client.ClientFramework.Core.Resources;

	/// <summary>
	/// Wraps either a provider command, which gets the raw item, or a host command, which gets the
	/// item converted, retyped and type-checked first.
	/// </summary>
	internal class ClientCommand : IClientCommand, IContentExplorerCommand, INotifyPropertyChanged, ICloneable
	{
		#region Constructors
		internal ClientCommand(IContentExplorerCommand command) : this(command, false)
		{
		}

		internal ClientCommand(IContentExplorerCommand command, bool isDefault)
		{
			Owner = string.Empty;
			WrappedCommand = command;
			IsDefault = isDefault;
		}

		protected ClientCommand(ClientCommand source)
		{
			// A cloneable wrapped command is cloned so copies don't share its state; any other
			// wrapped command is shared by both.
			WrappedCommand = source.WrappedCommand is ICloneable ? (IContentExplorerCommand)(source.WrappedCommand as ICloneable).Clone() : source.WrappedCommand;
			IsDefault = source.IsDefault;
			Owner = source.Owner;
		}

		#endregion

		#region IContentExplorerCommand Members
		public string DisplayName
		{
			get { return WrappedCommand.DisplayName; }
		}

		public string EntityClass
		{
			get { return WrappedCommand.EntityClass; }
		}

		public string EntitySubClass
		{
			get { return WrappedCommand.EntitySubClass; }
		}

		public string ActionCategory
		{
			get
			{
				// Wrapped commands without an action category report an empty string rather than
				// null.
				if (!(WrappedCommand is ICommandActionCategory))
				{
					return string.Empty;
				}
				return (WrappedCommand as ICommandActionCategory).ActionCategory;
			}
		}
		#endregion

		#region IClientCommand Members
		public bool IsDefault
		{
			get;
			internal set;
		}

		internal string Owner
		{
			get;
			set;
		}

		protected IContentExplorerCommand WrappedCommand
		{
			get;
			set;
		}

		private bool IsProviderCommand
		{
			get { return WrappedCommand is IProviderCommand; }
		}





		/// <summary>
		/// Callers of the public overload always get local fetching before a host command runs.
		/// </summary>
		public void Execute(object o)
		{
			Execute(o, true);
		}

		internal void Execute(object o, bool requirePhysical)
		{

			try
			{
                //ASDKTWOONE-354 Start
                try
                {
                    string commandClassName;
                    if (WrappedCommand is ICIPCommandInfo)
                    {
                        commandClassName = (WrappedCommand as ICIPCommandInfo).GetCommandType().FullName;
                    }
                    else
                    {
                        commandClassName = WrappedCommand.GetType().FullName;
                    }

                    // Any failure while recording usage is swallowed, so statistics never stop the
                    // command from running.
                    CIPManager.RecordClientCommand(commandClassName);
                }
                catch { }
                //ASDKTWOONE-354 End

				if (IsProviderCommand)
				{
					(WrappedCommand as IProviderCommand).Execute(o);
				}
				else
				{
					// ((FE) -> (File||FileElement||Folder))

					Entity entity = DeriveEntity(CommandManager.Instance.ConvertProviderObject(Owner, o));

					// Validate type - Preserving from SG era
					ValidateEntityType(entity);

					// Cancelling the local fetch ends the call quietly, and the host command never
					// runs.
					if (requirePhysical)
					{
						try
						{
							bool physCanceled;
							CommandManager.Instance.PhysicalizeEntity(Owner, entity, out physCanceled);

							if (physCanceled)
							{
								// If the physicalization was canceled, don't execute the command
								return;
							}
						}
						catch (Exception exc)
						{
							throw new ClientFrameworkException(exc, Resources.PhysicalizeEntityFailed);
						}
					}

					// A wrapped command that is neither a provider nor a host command does nothing
					// here.
					if (WrappedCommand is IHostCommand)
					{
						(WrappedCommand as IHostCommand).Execute(entity);
					}
				}
			}
			catch (ArgumentException)
			{
				//Do not globally handle an exception argument. 
				//This happens if a command targets an entity that is not handled by client core.
				//Ex. Contains Files On Media command is disabled when targeting an entity class not equal to FILE
				throw;
			}
			catch (Exception exc)
			{
				// Every other failure, including a type mismatch or a failed fetch, goes to the
				// global handler and is not thrown to the caller.
				AppHelper.GlobalExceptionHandler.Invoke(exc);
			}




		}

		public bool CanExecute(object o)
		{
			// Any exception, including a type mismatch, makes the result false.
			try
			{
				if (IsProviderCommand)
				{
					return (WrappedCommand as IProviderCommand).CanExecute(o);
				}
				else
				{
					// Ensure conversion is performed before all kinds of operations
					Entity entity = DeriveEntity(CommandManager.Instance.ConvertProviderObject(Owner, o));

					// Validate type - Preserving from SG era
					ValidateEntityType(entity);

					if (WrappedCommand is IHostCommand)
					{
						return (WrappedCommand as IHostCommand).CanExecute(entity);
					}
				}
			}
			catch { }

			// Also reached for a wrapped command that is neither a provider nor a host command.
			return false;
		}
		#endregion

		#region ICloneable
		public virtual object Clone()
		{
			return new ClientCommand(this);
		}
		#endregion

		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		private void FirePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				//### Raise the PropertyChanged event
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Class names match ignoring case; each match gets a new typed entity over the same
		/// Properties, and any other class is returned unchanged.
		/// </summary>
		private Entity DeriveEntity(Entity entity)
		{
			// NOTE:
			// During old IP control flow, FILES are incorrectly converted to Entity (instead of FileEntity).
			// Now we will make this to FileEntity so that all commands work assuming FileEntity is casted properly.

			// CreateInstance must be performed only once for the new derived object.
			// If entity is FolderEntity, then FileEntity.CreateInstance returns null 
			// and FileEntityElement.CreateInstance throws exception after checking event handlers for null
			if (string.Compare(entity.EntityClass, "connect.filesystem.file", true) == 0)
			{
				return new FileEntity(entity.Properties);
			}
			else if (string.Compare(entity.EntityClass, "connect.filesystem.fileelement", true) == 0)
			{
				return new FileElementEntity(entity.Properties);
			}
			else if (string.Compare(entity.EntityClass, "connect.filesystem.folder", true) == 0)
			{
				return new FolderEntity(entity.Properties);
			}

			return entity;
		}

		private void ValidateEntityType(Entity entity)
		{
			// Only folder, file and file-element targets are checked; other target classes accept
			// any entity.
			if ((string.Compare(EntityClass, "connect.filesystem.folder", false) == 0 && !(entity is FolderEntity)) ||
				(string.Compare(EntityClass, "connect.filesystem.file", false) == 0 && !(entity is FileEntity)) ||
				(string.Compare(EntityClass, "connect.filesystem.fileelement", false) == 0 && !(entity is FileElementEntity)))
			{
				throw new ApplicationException(
					string.Format(
					Connect.Client.ClientFramework.Core.Resources.Resources.InvalidEntityType,
					DisplayName,
					entity.EntityClass,
					EntityClass));
			}
		}
		#endregion
	}
}
