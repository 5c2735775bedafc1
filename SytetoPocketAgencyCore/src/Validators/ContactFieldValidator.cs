/*
 * Validates a contact message's body, subject, mobile phone and email, gathering every failure
 * into one AggregateException.
 */
using System;
using System.Collections.Generic;
using Syteto.PocketAgency.Contract.Models;
using Syteto.PocketAgency.Contract.Validators;
using Torbevan.C2M2.Data.Model;

namespace Syteto.PocketAgency.Core.Validators
{
    public class ContactFieldValidator : IValidator<Contact>
    {
        public void Validate(Contact entity)
        {
            if (entity == null)
                throw new ArgumentNullException();

            IList<Exception> exceptions = new List<Exception>();

            // Whitespace or the literal "Mensagem *" counts as an empty body; a body longer than
            // 1500 characters gives ContactMessageInvalid, so exactly 1500 passes.
            if (string.IsNullOrEmpty(entity.Body) || string.IsNullOrWhiteSpace(entity.Body) || entity.Body == "Mensagem *")
                exceptions.Add(new ArgumentException("Argument is invalid.", "ContactMessageEmpty"));
            else if (entity.Body.Length > 1500)
                exceptions.Add(new ArgumentException("Argument is invalid.", "ContactMessageInvalid"));

            // Only a null or empty subject is rejected.
            if (string.IsNullOrEmpty(entity.Subject))
                exceptions.Add(new ArgumentException("Argument is invalid.", "ContactSubjectEmpty"));

            // The same mobile rules as the other validators apply: empty wins over invalid.
            if (MobileNumber.IsNullOrEmpty(entity.MobilePhone))
                exceptions.Add(new ArgumentException("Argument is invalid.", "MobileNumberEmpty"));
            else if (MobileNumber.IsInvalid(entity.MobilePhone))
                exceptions.Add(new ArgumentException("Argument is invalid.", "MobileNumber"));

            // Email is required here, unlike in AccountFieldValidator, where it is optional.
            if (string.IsNullOrEmpty(entity.Email))
                exceptions.Add(new ArgumentException("Argument is invalid.", "EmailEmpty"));
            else if (Email.IsNullOrInvalid(entity.Email))
                exceptions.Add(new ArgumentException("Argument is invalid.", "EmailInvalid"));

            if (exceptions.Count > 0)
                throw new AggregateException(exceptions);
        }
    }
}
