namespace WFRPGHelper
{
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using WFRPGHelper.Stats;

    /// <summary>
    /// A data structure to store a skill
    /// </summary>
    public class AdvancedSkills : IStat, INotifyPropertyChanged
    {
        /// <summary>
        /// An internal storage field for the name of the skill.
        /// </summary>
        private string name;

        /// <summary>
        /// An internal storage field for the characteristic that defines the base value of the skill.
        /// </summary>
        private Characteristic basicSkill;

        /// <summary>
        /// An internal storage field for the numerical value defining what other value options have been advanced.
        /// </summary>
        private Number advanced;

        /// <summary>
        /// An internal storage field for the specialisation of the skill.
        /// </summary>
        private string specialisation = string.Empty;
        /// <summary>
        /// Raised for Advanced, Value, Specialisation and SpecialisationDescription, and for each
        /// change to the underlying characteristic, so bound views refresh the derived Value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdvancedSkills"/> class.
        /// </summary>
        /// <param name="name">
        /// The text name of the skill.
        /// </param>
        /// <param name="basicSkill">
        /// The characteristic representing the basic skill.
        /// </param>
        public AdvancedSkills(string name, Characteristic basicSkill)
        {
            this.name = name;
            this.basicSkill = basicSkill;
            this.advanced = new Number(0);
            // Subscribing here keeps Value current when the characteristic changes; the handler
            // stays attached for the characteristic's lifetime.
            this.basicSkill.PropertyChanged += this.CharChangedEventHandler;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AdvancedSkills"/> class.
        /// </summary>
        /// <param name="name">
        /// The text name of the skill.
        /// </param>
        /// <param name="basicSkill">
        /// The characteristic representing the basic skill.
        /// </param>
        /// <param name="advanced">
        /// The value of the advancment to apply to this skill.
        /// </param>
        public AdvancedSkills(string name, Characteristic basicSkill, Number advanced)
        {
            this.name = name;
            this.basicSkill = basicSkill;
            this.advanced = advanced;
            // Same subscription as the other constructor, so both paths keep Value in step with
            // the characteristic.
            this.basicSkill.PropertyChanged += this.CharChangedEventHandler;
        }

        /// <summary>
        /// Display text for combo boxes, for example "Melee (Basic)" or just the name when the
        /// specialisation is blank or whitespace; the setter does nothing.
        /// </summary>
        public string SpecialisationDescription
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.Specialisation))
                {
                    return this.Name;
                }

                return this.Name + " (" + this.Specialisation + ")";
            }

            set
            {
            }
        }

        /// <inheritdoc/>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <inheritdoc/>
        public Number Value
        {
            get
            {
                // The sum goes through the Number constructor, so it is clamped to 0..100; for
                // example 35 + 10 + 60 gives 100.
                return new Number(this.Original.Value + this.Advanced.Value + this.Modification);
            }
        }

        /// <inheritdoc/>
        public Number Original
        {
            get
            {
                return this.basicSkill.Value;
            }

            // The value always comes from the characteristic, so assignments here are dropped.
            set
            {
            }
        }

        /// <inheritdoc/>
        public Number Advanced
        {
            get
            {
                return this.advanced;
            }

            set
            {
                this.advanced = value;
                this.OnPropertyChanged("Advanced");
                this.OnPropertyChanged("Value");
            }
        }

        /// <inheritdoc/>
        public int Modification
        {
            get
            {
                // Adds every condition modifier on the owning actor whose StatName equals this
                // skill's name exactly; it returns 0 when none match.
                return this.basicSkill.Actor.Conditions.SelectMany(c => c.Modifiers).Where(m => m.StatName == this.Name).Select(m => m.Value).Sum();
            }
        }

        /// <summary>
        /// This changes the advance without raising PropertyChanged, so bound views do not refresh
        /// Value until some other change notifies them.
        /// </summary>
        public void UpdateAdvance(int update)
        {
            this.advanced = new Number(this.advanced.Value + update);
        }

        public string Specialisation
        {
            get
            {
                return this.specialisation;
            }

            set
            {
                this.specialisation = value;
                // SpecialisationDescription depends on Specialisation, so it is announced as well
                // for bindings that show the description.
                this.OnPropertyChangedOther("SpecialisationDescription");
                this.OnPropertyChanged("Specialisation");
            }
        }

        /// <summary>
        /// Takes the property name explicitly for callers that notify about a property other than
        /// the calling member.
        /// </summary>
        protected void OnPropertyChangedOther(string name = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public void CharChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("CharChangedEventHandler");
            // A change to the characteristic alters Original and hence Value, so Value is
            // announced to the bindings.
            this.OnPropertyChanged("Value");
        }
    }
}
