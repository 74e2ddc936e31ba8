<%@ Page %><% Session.Abandon(); %>
