/*
 * Holds a token record with its type, description, remark, completion flag and timestamps, stored
 * by FreeSql with ID as the identity column. Every setter ignores a value equal to the current one
 * and otherwise stores it and raises OnPropertyChanged from the base class with the property's
 * name. The string setters use string.Equals, an ordinal comparison, so a change in letter case
 * counts as a change, and null equals only null.
 */
using FreeSql.DataAnnotations;
using System;
using System.ComponentModel;

namespace DORVOLIO.Models.Entity
{
    // 添加系统平台Tokens
    public class Tokens : Dto.DataTableBase
    {
        private int id;
        /// <summary>
        /// A new token has the 登录POS_管理员 type until something sets another.
        /// </summary>
        private Enums.EnumsTokenType type = Enums.EnumsTokenType.登录POS_管理员;
        private string token;
        private string description;
        private string remark;
        private bool isComplete;
        /// <summary>
        /// Set to the local time when the object is built; any later assignment, including one from
        /// stored data, replaces it.
        /// </summary>
        private DateTime createTime = DateTime.Now;
        /// <summary>
        /// Stays null until something assigns it.
        /// </summary>
        private DateTime? updateTime;

        [Column(IsIdentity = true)]
        public int ID
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                OnPropertyChanged(nameof(ID));
            }
        }

        [DisplayName("方式")]
        public Enums.EnumsTokenType Type
        {
            get => type;
            set
            {
                if (type == value) return;
                type = value;
                OnPropertyChanged(nameof(Type));
            }
        }

        /// <summary>
        /// Unlike the other shown properties, apart from ID and the pre-set ones, Token has no
        /// DisplayName.
        /// </summary>
        public string Token
        {
            get => token;
            set
            {
                if (string.Equals(token, value)) return;
                token = value;
                OnPropertyChanged(nameof(Token));
            }
        }

        [DisplayName("说明")]
        public string Description
        {
            get => description;
            set
            {
                if (string.Equals(description, value)) return;
                description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        [DisplayName("使用备注")]
        public string Remark
        {
            get => remark;
            set
            {
                if (string.Equals(remark, value)) return;
                remark = value;
                OnPropertyChanged(nameof(Remark));
            }
        }

        [DisplayName("完成")]
        public bool IsComplete
        {
            get => isComplete;
            set
            {
                if (isComplete == value) return;
                isComplete = value;
                OnPropertyChanged(nameof(IsComplete));
            }
        }

        [DisplayName("创建时间")]
        public DateTime CreateTime
        {
            get => createTime;
            set
            {
                if (createTime == value) return;
                createTime = value;
                OnPropertyChanged(nameof(CreateTime));
            }
        }

        [DisplayName("更新时间")]
        public DateTime? UpdateTime
        {
            get => updateTime;
            set
            {
                // Nullable equality treats null == null as true, so assigning null over null
                // raises no event.
                if (updateTime == value) return;
                updateTime = value;
                OnPropertyChanged(nameof(UpdateTime));
            }
        }
    }
}
