using System;

namespace LorsaVo.CSEBML.DocTypes.Matroska
{
    public class MatroskaDocMetaElement
    {
        private bool mandatory;
        private bool multiple;
        private object defaultValue;
        private int[] parentIds;
        private Predicate<object> rangeCheck;
        private int id;
        private string description;
        private MatroskaVersion versions;

        public MatroskaDocMetaElement(int id, String options, Object defaultValue, System.Predicate<Object> rangeCheck, int[] parentIds, String description)
        {
            this.setId(id);
            this.setMandatory((options[5]=='M') && (options[6]=='a'));
            this.setMultiple((options[7]=='M') && (options[8]=='u'));
            this.setDefaultValue(defaultValue);
            this.setParentIds(parentIds);
            this.setRangeCheck(rangeCheck);
            this.setDescription(description);
            this.setVersions((MatroskaVersion)( ((options[0]=='1')  ?   (int)MatroskaVersion.V1    :   0) |
				((options[1]=='2')  ?   (int)MatroskaVersion.V2    :   0) |
				((options[2]=='3')  ?   (int)MatroskaVersion.V3    :   0) |
				((options[3]=='4')  ?   (int)MatroskaVersion.V4    :   0) |
				((options[4]=='W')  ?   (int)MatroskaVersion.WebM  :   0) ));
        }

        /// <summary>
        /// An entry of the metaList table, which pairs an element ID with its value check only.
        /// </summary>
        public MatroskaDocMetaElement(int id, Predicate<object> rangeCheck)
        {
            this.setId(id);
            this.setRangeCheck(rangeCheck);
        }

        /// <summary>
        /// Gets whether the element is mandatory
        /// </summary>
        public bool IsMandatory
        {
            get
            {
                return this.mandatory;
            }
        }

        /// <summary>
        /// private setter for IsMandatory
        /// </summary>
        /// <param name="b"></param>
        private void setMandatory(bool b)
        {
            this.mandatory = b;
        }

        /// <summary>
        /// gets whether the element is multiple
        /// </summary>
        public bool Multiple
        {
            get
            {
                return this.multiple;
            }
        }

        /// <summary>
        /// private setter for Multiple
        /// </summary>
        /// <param name="b"></param>
        private void setMultiple(bool b)
        {
            this.multiple = b;
        }

        /// <summary>
        /// gets the default object
        /// </summary>
        public object DefaultValue
        {
            get
            {
                return this.defaultValue;
            }
        }

        /// <summary>
        /// Private setter for DefaultValue
        /// </summary>
        /// <param name="b"></param>
        private void setDefaultValue(object b)
        {
            this.defaultValue = b;
        }

        /// <summary>
        /// gets the parentIDS
        /// </summary>
        public int[] ParentIds
        {
            get
            {
                return this.parentIds;
            }
        }

        /// <summary>
        /// private setter for ParentId
        /// </summary>
        /// <param name="b"></param>
        private void setParentIds(int[] b)
        {
            this.parentIds = b;
        }

        /// <summary>
        /// returns the RangeCheck
        /// </summary>
        public Predicate<object> RangeCheck
        {
            get
            {
                return this.rangeCheck;
            }
        }

        /// <summary>
        /// sets the RangeCheck
        /// </summary>
        /// <param name="b"></param>
        private void setRangeCheck(Predicate<object> b)
        {
            this.rangeCheck = b;
        }

        /// <summary>
        /// Returns the Id
        /// </summary>
        public int Id
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// Sets the Id
        /// </summary>
        /// <param name="b"></param>
        private void setId(int b)
        {
            this.id = b;
        }

        /// <summary>
        /// gets the description
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
        }

        /// <summary>
        /// setter function for description
        /// </summary>
        /// <param name="b"></param>
        private void setDescription(string b)
        {
            this.description = b;
        }

        /// <summary>
        /// getter for versions
        /// </summary>
        public MatroskaVersion Versions
        {
            get
            {
                return this.versions;
            }
        }

        /// <summary>
        /// setter function for Versions
        /// </summary>
        /// <param name="b"></param>
        private void setVersions(MatroskaVersion b)
        {
            this.versions = b;
        }
    }
}
