namespace ZendeDor {
public class Ticket_UserForm:Form{} public class Ticket_OptionForm:Form{} public class Ticket_ItemOptionForm:Form{} public class Ticket_CustomerForm:Form{}
public class Ticket_CorrectionForm:Form{} public class Ticket_BeznalForm:Form{} public class ShiftOptionForm:Form{} public class ResponseForm:Form{} public class Progress_Bar{}
}
